using PMod.Console;
using PMod.Gameplay;
using UnityEngine;
using Xunit;

public class ConsoleTests {
    [Fact]
    public void ConsoleOpensWithItsKeyAndRunsWhatIsTyped() {
        Game.Start();
        Game.Frame("typed while closed");
        string log = Game.Logged(() => Assert.Contains("TextField at (55, 515), size 25: \n", Game.Frame("[BackQuote]")));
        Assert.DoesNotContain("GUI error", log);
        Assert.True(PModGameplay.Instance.IsForcedDq());
        Assert.Contains("Error: unknown command <color=yellow>nosuchcommand</color>.\n", Game.Frame("nosuchcommand"));
        Assert.DoesNotContain("TextField", Game.Frame("[BackQuote]"));
    }

    [Fact]
    public void RunnerWritesHelpSplitsTheArgumentAndRefusesUnknownNames() {
        Game.Start();
        string help = Game.Run("help");
        Assert.Contains("<color=yellow>macro [key] [command]</color>", help);
        Assert.DoesNotContain("debug", help);
        Assert.Equal("Error: unknown command <color=yellow>nosuch</color>.\n", Game.Run("nosuch area +1"));
        Assert.Equal("Changed load area to 1.\n", Game.Run("area  +1"));
        Assert.Equal("Error: invalid delta\n", Game.Run("area"));
    }

    [Fact]
    public void HistoryMovesWithinItsCommandsAndTheStashedPrompt() {
        CommandHistory history = new CommandHistory();
        history.PushCommand("help");
        history.PushCommand("clear 1");
        history.InitCursor(null);
        history.SetTempBottomEntry("typed");
        Assert.Equal("clear 1", history.MoveCursor(+1));
        Assert.Equal("help", history.MoveCursor(+1));
        Assert.Equal("help", history.MoveCursor(+1));
        Assert.Equal("clear 1", history.MoveCursor(-1));
        Assert.Equal("typed", history.MoveCursor(-1));
        Assert.Equal("typed", history.MoveCursor(-1));
    }

    [Fact]
    public void FocusLeavingThePromptAndOutputClosesTheConsole() {
        Game.Start();
        Game.Frame("[BackQuote]");
        GUI.FocusControl("output");
        Game.Frame("");
        Assert.True(PModConsole.Instance.IsActive());
        GUI.FocusControl("elsewhere");
        Game.Frame("");
        Assert.False(PModConsole.Instance.IsActive());
    }

    [Fact]
    public void ClearDropsLeadingLinesOrEverything() {
        ConsoleOutput output = new ConsoleOutput();
        CommandRunner runner = new CommandRunner(null);
        output.WriteLine("first");
        output.WriteLine("second");
        runner.ExecuteString("clear 1", output);
        Assert.Equal("second\n", output.GetString());
        runner.ExecuteString("clear -1", output);
        Assert.Equal("second\n", output.GetString());
        runner.ExecuteString("clear x", output);
        Assert.Equal("", output.GetString());
    }
}
