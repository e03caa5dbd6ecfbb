using System;
using PMod.Stats;

namespace PMod {
    public static class PModStrings {
        private const int FRAMES_PER_SECOND = 60;

        /// <summary>
        /// h:mm:ss.ff, e.g. 5430 frames give 0:01:30.50.
        /// </summary>
        public static string ConvertFramesToSpreadsheetString(int frames) {
            int seconds = frames / FRAMES_PER_SECOND;
            // Leftover frames become hundredths, truncated: 30 frames give 50, and 59 give 98.
            int hundredths = frames % FRAMES_PER_SECOND * 100 / FRAMES_PER_SECOND;
            // Hours are not wrapped.
            return String.Format("{0}:{1:00}:{2:00}.{3:00}", seconds / 3600, seconds / 60 % 60, seconds % 60, hundredths);
        }

        public static string GetLocalRunIDName(RunID run) {
            // run.stage must index stageNames; a stage of -1 throws.
            string stageName = GlobalWork.Instance.stageNames[run.stage];
            return String.Format("{0} {1}", stageName, RunGroupHelper.GetInstance(run.group).GroupTitle());
        }
    }
}
