using System;

namespace PMod.Stats {
    [Serializable]
    public struct RunID {
        public int stage;
        public RUN_GROUP_TAG group;
    }
}
