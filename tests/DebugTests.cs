using Xunit;

public class DebugTests {
    [Fact]
    public void DebugLogsEachCousinsMeshesAndBones() {
        Game.Start();
        string log = Game.Logged(() => Assert.Equal("", Game.Run("debug anything")));
        Assert.Equal("Cousin 1:\n  Body: Hips, Spine, Head\n", log);
    }
}
