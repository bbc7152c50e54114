/*
 * Loads one build's results from a drop: GetLastBuild picks a build folder, given or the
 * highest-numbered, and deserializes its BuildResults.xml into a BuildInfoCollection of name and
 * result records.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Microsoft.SPOT.Automation.Build.Common;

public record BuildInfo
{
    public string Name;
    public string Result;
}

// One build's results file, read from its folder in the drop.
public class BuildInfoCollection
{
    public int BuildNumber;
    public string Drop;
    public BuildInfo[] Builds;
}

public record BuildEventArgs(BuildInfo Build, string Drop, int BuildNumber);

public static class BuildResultsFactory
{
    public static BuildInfoCollection GetLastBuild(string buildNumber, string drop, bool flag1, bool flag2)
    {
        // A null build number takes the highest-numbered folder.
        buildNumber ??= Directory.GetDirectories(drop).Select(Path.GetFileName).MaxBy(int.Parse);
        string file = Path.Join(drop, buildNumber, "BuildResults.xml");
        // A folder without a results file yields null, not an exception.
        if (!File.Exists(file))
        {
            return null;
        }
        using FileStream stream = File.OpenRead(file);
        return (BuildInfoCollection)new XmlSerializer(typeof(BuildInfoCollection)).Deserialize(stream);
    }
}
