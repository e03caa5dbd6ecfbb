using System.IO;
using Xunit;

public class DebugTests {
    [Fact]
    public void DebugLogsEachCousinsMeshesAndBones() {
        Game.Start();
        TextWriter stdout = System.Console.Out;
        StringWriter log = new StringWriter();
        System.Console.SetOut(log);
        string output = Game.Run("debug anything");
        System.Console.SetOut(stdout);
        Assert.Equal("", output);
        Assert.Equal("Cousin 1:\n  Body: Hips, Spine, Head\n", log.ToString());
    }
}
