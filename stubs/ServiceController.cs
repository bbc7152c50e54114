// Stand-in for the service controller, the automation server: it prints each event it is handed.
using System;
using Microsoft.SPOT.Automation.Build.Common;

namespace Microsoft.SPOT.Automation.System.Common;

public class IServiceControllerFactory
{
    public static IServiceControllerFactory GetServiceController()
    {
        return new();
    }

    public void OnAutomationEvent(string name, BuildEventArgs args)
    {
        Console.WriteLine("{0}: {1}", name, args);
    }
}
