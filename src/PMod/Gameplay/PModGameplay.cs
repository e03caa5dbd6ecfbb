using System;
using UnityEngine;

namespace PMod.Gameplay {
    public class PModGameplay : SingletonMonoBehaviour<PModGameplay> {
        private GlobalWork gWork = GlobalWork.Instance;
        private bool forcedDq = false;
        private bool freezeEnabled = false;
        private int queuedFrameAdvances = 0;

        /// <summary>
        /// Each queued advance lets one frame run. After the last one the game stays frozen.
        /// </summary>
        public void Update() {
            // A queued advance beats the freeze. QueueFrameAdvances also sets freezeEnabled, so
            // the next Update with none left sets the time scale back to 0.
            if (queuedFrameAdvances > 0) {
                --queuedFrameAdvances;
                Time.timeScale = 1;
            } else if (freezeEnabled) {
                Time.timeScale = 0;
            }
        }

        public void ForceDq() { forcedDq = true; }

        public bool IsForcedDq() { return forcedDq; }

        public void ChangeLoadedArea(int delta) {
            // With 3 areas the range is 0 to 2. areaCount must be at least 1, as Math.Clamp throws
            // when max is below min.
            gWork.state.area = Math.Clamp(gWork.state.area + delta, 0, gWork.areaCount - 1);
        }

        public int CurrentLoadArea() { return gWork.state.area; }

        /// <summary>
        /// A stage below 0 means no physics, whatever physicsRunning says.
        /// </summary>
        public bool ArePhysicsActive() { return gWork.stage >= 0 && gWork.physicsRunning; }

        public bool IsEndlessCategoryActive() { return gWork.endlessMode; }

        public void SetPhysicsFreeze(bool freeze) {
            freezeEnabled = freeze;
            Time.timeScale = freeze ? 0 : 1;
        }

        public bool IsFreezeEnabled() { return freezeEnabled; }

        public void QueueFrameAdvances(int n) {
            queuedFrameAdvances += n;
            freezeEnabled = true;
        }
    }
}
