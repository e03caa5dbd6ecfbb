using System;
using System.Collections.Generic;
using PMod.Stats;

namespace PMod.Splits {
    [Serializable]
    public class SplitTimes {
        /// <summary>
        /// SplitsSave finds the entry by matching this run.
        /// </summary>
        public RunID run;
        public List<Split> splits = new List<Split>();
    }
}
