using System.IO;
using UnityEngine;
using Xunit;

public class CopyTests {
    private static void WriteSave(string fileName, string json) {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, fileName), json);
    }

    [Fact]
    public void CopyIlsPutsEachRunsPbOnItsLineAndEmptyWithoutOne() {
        Game.Start();
        WriteSave("ilstats.json", "{\"stats\": [{\"run\": {\"stage\": 0, \"group\": 1}, \"pbScore\": {\"igtFrames\": 5430}},"
                                  + " {\"run\": {\"stage\": 2, \"group\": 1}, \"pbScore\": {\"igtFrames\": 216001}}]}");
        Assert.Equal("<color=yellow>Any% No Boost</color> IL table copied to clipboard.\n", Game.Run("copy ils nb"));
        Assert.Equal("0:01:30.50\n\n1:00:00.01\n", GUIUtility.systemCopyBuffer);
    }

    [Fact]
    public void CopySplitsTakesTheStageBeingPlayed() {
        Game.Start();
        WriteSave("splits.json", "{\"saved\": [{\"run\": {\"stage\": 0}, \"splits\": [{\"id\": \"a\"}]},"
                                 + " {\"run\": {\"stage\": 1}, \"splits\": [{\"id\": \"end\", \"time\": {\"igtFrames\": 600}}]}]}");
        GlobalWork.Instance.stage = 1;
        Assert.Equal("Splits for <color=yellow>Stage 2 Any%</color> copied to clipboard.\n", Game.Run("copy splits"));
        Assert.Equal("end\t0:00:10.00\n", GUIUtility.systemCopyBuffer);
    }
}
