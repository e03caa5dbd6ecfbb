using System.Collections.Generic;
using PMod.Stats;

namespace PMod.Save {
    public class ILStatsSave : JsonSave {
        public static readonly ILStatsSave Instance = new ILStatsSave();

        public List<ILStat> stats = new List<ILStat>();

        public ILStatsSave() : base("ilstats.json") { }

        /// <summary>
        /// Read from the file at each call. An ILStat without PB where the run has none.
        /// </summary>
        public ILStat FindILStat(RunID run) {
            Load();
            return stats.Find(s => s.run.Equals(run)) ?? new ILStat { run = run };
        }
    }
}
