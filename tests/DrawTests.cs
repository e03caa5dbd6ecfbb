using Xunit;

public class DrawTests {
    [Fact]
    public void DrawWordTogglesItsOverlay() {
        Game.Start();
        Assert.Equal("Executed draw commands: <color=yellow>\"objectzones\"</color>\n", Game.Run("draw objectzones"));
        Assert.Contains("Line (-8, 0, -3) - (-2, 0, -3)\n", Game.Frame(""));
        Game.Run("draw objectzones");
        Assert.DoesNotContain("Line", Game.Frame(""));
    }

    [Fact]
    public void ViewersLeaveOutAttachedAndStillObjects() {
        Game.Start();
        Game.State().props[0].attached = true;
        Game.Run("draw objectboxes objectinfo objectpaths");
        string screen = Game.Frame("");
        Game.Run("draw objectboxes objectinfo objectpaths");
        Assert.DoesNotContain("Line (2, 0, -1)", screen);
        Assert.Contains("Line (-1, 0, 4) - (1, 0, 4)\n", screen);
        Assert.Contains("Label at (3, 1), size 0: 1\n", screen);
        Assert.Contains("Label at (0, 1), size 0: 2 path\n", screen);
        Assert.Contains("Line (0, 1, 5) - (5, 1, 5)\n", screen);
        Assert.DoesNotContain("Line (3, 1, 0)", screen);
    }
}
