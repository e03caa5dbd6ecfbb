using PMod.Console;
using PMod.Gameplay;
using PMod.Simulation;
using PMod.UI;

namespace PMod {
    public static class PModMain {
        /// <summary>
        /// Called once by the game at start. Each Instance makes its behaviour, which Unity then
        /// runs. The hotkeys come first, so they see the console key ahead of the console.
        /// </summary>
        public static void Init() {
            _ = PModGlobalHotkeys.Instance;
            _ = PModConsole.Instance;
            _ = PModGameplay.Instance;
            _ = GeometryViewer.Instance;
            _ = PropInfoViewer.Instance;
            _ = PropMotionViewer.Instance;
            _ = PropZoneViewer.Instance;
        }
    }
}
