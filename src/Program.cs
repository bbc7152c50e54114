/*
 * Loads the latest build results from the drop and replays each recorded build as a "BuildEvent"
 * automation event through the service controller.
 */
using System;
using Microsoft.SPOT.Automation.Build.Common;
using Microsoft.SPOT.Automation.System.Common;

namespace BuildSimulator
{
    class Program
    {
        /// <summary>
        /// The default share is used only when BUILD_DROP is unset; an empty variable is passed as
        /// is.
        /// </summary>
        private static string m_BuildDrop = Environment.GetEnvironmentVariable("BUILD_DROP") ?? @"\\build-server.example\builds";

        static void Main(string[] args)
        {
            // An argument is forwarded only when exactly one is given; zero or several pass null.
            BuildInfoCollection lastBuild = BuildResultsFactory.GetLastBuild((args.Length == 1) ? args[0] : null, m_BuildDrop, true, true);            

            if (lastBuild == null)
            {
                Console.WriteLine("Unable to find build results file in drop");
                return;
            }

            Console.WriteLine("Simulating build results for build {0}", lastBuild.BuildNumber);

            foreach (BuildInfo binfo in lastBuild.Builds)
            {
                BuildEventArgs bea = new BuildEventArgs(binfo, lastBuild.Drop, lastBuild.BuildNumber);

                // Raises one event per build.
                IServiceControllerFactory.GetServiceController().OnAutomationEvent("BuildEvent", bea);
            }
        }
    }
}
