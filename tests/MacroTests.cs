using PMod.Save;
using UnityEngine;
using Xunit;

public class MacroTests {
    [Fact]
    public void BoundMacroRunsWithItsHotkeyUntilDeleted() {
        Game.Start();
        Game.Frame("[BackQuote]");
        Assert.Contains("Macro bound to <color=yellow>F1</color>: <color=yellow>area +1</color>.\n", Game.Frame("macro f1 area +1"));
        Game.Frame("[F1]");
        Assert.Equal(1, Game.State().area);
        Assert.Contains("Deleted the macro bound to <color=yellow>F1</color>", Game.Frame("deletemacro F1"));
        Game.Frame("[F1]");
        Assert.Equal(1, Game.State().area);
    }

    [Fact]
    public void BoundMacroComesBeforeTheSavedOneWhichOutlivesTheSave() {
        Game.Start();
        Assert.Equal("Macro saved to <color=yellow>F5</color>: <color=yellow>clear</color>.\n", Game.Run("macro save F5 clear"));
        Game.Run("macro F5 help");
        Assert.Equal("help", ConsoleSave.Instance.GetActiveMacro(KeyCode.F5));
        Assert.Equal("clear", new ConsoleSave().GetActiveMacro(KeyCode.F5));
        Assert.Equal(("help", false), ConsoleSave.Instance.DeleteMacro(KeyCode.F5));
        Assert.Equal(("clear", true), ConsoleSave.Instance.DeleteMacro(KeyCode.F5));
        Assert.Null(ConsoleSave.Instance.DeleteMacro(KeyCode.F5));
        Assert.Null(new ConsoleSave().GetActiveMacro(KeyCode.F5));
    }

    [Theory]
    [InlineData("deletemacro nokey", "unrecognized key name '<color=yellow>NOKEY</color>'.")]
    [InlineData("deletemacro return", "the key <color=yellow>Return</color> can't be used as a hotkey.")]
    [InlineData("macro return help", "the key <color=yellow>Return</color> can't be used as a hotkey.")]
    [InlineData("macro f3", "no command given for the key <color=yellow>F3</color>.")]
    public void MacroKeysAreChecked(string command, string error) {
        Game.Start();
        Assert.Equal("Error: " + error + "\n", Game.Run(command));
    }
}
