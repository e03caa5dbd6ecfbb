using UnityEngine;
using PMod.Console;
using PMod.SaveState;

namespace PMod.UI {
    public class PModGlobalHotkeys : SingletonMonoBehaviour<PModGlobalHotkeys> {
        public const KeyCode SAVE_STATE_KEY = KeyCode.Insert;
        // Below the console's depth, so this sees key events ahead of the console.
        private const int HOTKEYS_LAYER_DEPTH = -2;

        public void OnGUI() {
            GUI.depth = HOTKEYS_LAYER_DEPTH;
            Event evt = Event.current;
            if (evt.type != EventType.KeyDown) return;
            if (evt.keyCode == PModConsole.TOGGLE_CONSOLE_KEY && !PModConsole.Instance.IsActive()) {
                PModConsole.Instance.ToggleActive();
                // Used, so the console's OnGUI doesn't take the same press as its close key.
                evt.Use();
            } else if (evt.keyCode == SAVE_STATE_KEY) {
                SaveStateManager.Instance.SaveActiveState();
            }
        }
    }
}
