using System.Collections.Generic;
using PMod.Splits;
using PMod.Stats;

namespace PMod.Save {
    public class SplitsSave : JsonSave {
        public static readonly SplitsSave Instance = new SplitsSave();

        public List<SplitTimes> saved = new List<SplitTimes>();

        public SplitsSave() : base("splits.json") { }

        /// <summary>
        /// Read from the file at each call. Empty splits where the run has none.
        /// </summary>
        public SplitTimes GetSavedSplits(RunID run) {
            Load();
            return saved.Find(s => s.run.Equals(run)) ?? new SplitTimes { run = run };
        }
    }
}
