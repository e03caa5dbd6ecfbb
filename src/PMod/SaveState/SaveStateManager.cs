using UnityEngine;

namespace PMod.SaveState {
    /// <summary>
    /// The active state is the game's stage state, kept as JSON.
    /// </summary>
    public class SaveStateManager {
        public static readonly SaveStateManager Instance = new SaveStateManager();
        private GlobalWork gWork = GlobalWork.Instance;
        private string activeState = null;
        private bool activeStateReadOnly = false;

        public void SaveActiveState() {
            // Read-only keeps the Insert hotkey from overwriting the stored state.
            if (activeStateReadOnly) return;
            activeState = JsonUtility.ToJson(gWork.state);
        }

        public bool LoadActiveState() {
            // Nothing is stored until the first save.
            if (activeState == null) return false;
            // Overwrites the fields of the existing state object, so references held to
            // gWork.state stay valid.
            JsonUtility.FromJsonOverwrite(activeState, gWork.state);
            return true;
        }

        public bool ToggleActiveStateReadOnly() {
            activeStateReadOnly = !activeStateReadOnly;
            return activeStateReadOnly;
        }
    }
}
