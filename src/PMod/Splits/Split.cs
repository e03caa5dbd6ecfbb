using System;

namespace PMod.Splits {
    [Serializable]
    public class Split {
        public string id;
        /// <summary>
        /// Starts at zero frames, so time is not null on a new Split.
        /// </summary>
        public SplitTime time = new SplitTime();
    }
}
