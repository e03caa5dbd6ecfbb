using PMod.Gameplay;
using PMod.SaveState;
using Xunit;

public class GameplayTests {
    [Fact]
    public void FreezeStopsTheFrameCountUntilUnfrozen() {
        Game.Start();
        Assert.Equal("Physics frozen.\n", Game.Run("freeze"));
        int frame = Game.State().frame;
        Game.Frame("");
        Assert.Equal(frame, Game.State().frame);
        Assert.Equal("Physics unfrozen.\n", Game.Run("freeze"));
        Game.Frame("");
        Assert.Equal(frame + 1, Game.State().frame);
    }

    [Fact]
    public void AreaStaysWithinTheStage() {
        Game.Start();
        Assert.Equal("Changed load area to 2.\n", Game.Run("area +9"));
        Assert.Equal("Changed load area to 0.\n", Game.Run("area -9"));
        Assert.Equal("Error: invalid delta\n", Game.Run("area 3"));
    }

    [Fact]
    public void QueuedAdvancesRunThatManyFramesThenFreeze() {
        Game.Start();
        Assert.StartsWith("Error:", Game.Run("frameadvance 0"));
        Assert.Equal("Queueing <color=yellow>2</color> frame advances.\n", Game.Run("frameadvance 2"));
        int frame = Game.State().frame;
        for (int i = 0; i < 4; ++i) Game.Frame("");
        Assert.Equal(frame + 2, Game.State().frame);
        Assert.True(PModGameplay.Instance.IsFreezeEnabled());
    }

    [Fact]
    public void FrameAdvanceNeedsPhysicsThenTheEndlessCategory() {
        Game.Start();
        GlobalWork.Instance.endlessMode = false;
        Assert.Equal("Warning: this needs the <color=yellow>endless</color> category.\n", Game.Run("frameadvance"));
        GlobalWork.Instance.physicsRunning = false;
        Assert.Equal("Error: game physics inactive.\n", Game.Run("frameadvance"));
        Assert.False(PModGameplay.Instance.IsFreezeEnabled());
    }

    [Fact]
    public void SaveStateKeyThenLoadStateGoesBack() {
        Game.Start();
        int frame = Game.State().frame;
        Game.Frame("[Insert]");
        Game.Run("area +1");
        Assert.Equal("Loaded active state.\n", Game.Run("loadstate"));
        Assert.Equal(frame, Game.State().frame);
        Assert.Equal(0, Game.State().area);
    }

    [Fact]
    public void NoStateGivesFalseAndALockedStateIsNotReplaced() {
        Game.Start();
        SaveStateManager manager = new SaveStateManager();
        Assert.False(manager.LoadActiveState());
        manager.SaveActiveState();
        Assert.True(manager.ToggleActiveStateReadOnly());
        Game.State().frame += 10;
        manager.SaveActiveState();
        Assert.True(manager.LoadActiveState());
        Assert.Equal(0, Game.State().frame);
    }
}
