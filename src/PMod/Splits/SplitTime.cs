using System;

namespace PMod.Splits {
    [Serializable]
    public class SplitTime {
        public int igtFrames;

        public string ToSpreadsheetString() {
            // 60 frames per second, as h:mm:ss.ff.
            return PModStrings.ConvertFramesToSpreadsheetString(igtFrames);
        }
    }
}
