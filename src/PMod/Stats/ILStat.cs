using System;
using PMod.Splits;

namespace PMod.Stats {
    [Serializable]
    public class ILStat {
        public RunID run;
        public SplitTime pbScore;

        public bool HasPB() {
            // Zero frames counts as no PB, as does a missing score.
            return pbScore != null && pbScore.igtFrames > 0;
        }
    }
}
