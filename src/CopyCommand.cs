/*
 * Console command that copies timing data to the Windows clipboard as text ready to paste into a
 * spreadsheet. It copies either the personal-best score of every run in an IL category, one per
 * line, or the saved split times of the run that is active in the overworld. Afterwards it reports
 * what was copied, or names the target it didn't recognize.
 */
using PMod.Overworld;
using PMod.Save;
using PMod.Splits;
using PMod.Stats;
using System;
using System.Linq;

namespace PMod.Console.Commands {
    class CopyCommand : ConsoleCommand {
        private ILStatsSave ilStatsSave = ILStatsSave.Instance;
        private PModOverworld overworld = PModOverworld.Instance;
        private SplitsSave splitsSave = SplitsSave.Instance;

        public string GetName() { return "copy"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("copy ils [any|nb|kb]") + ": Saves a category's IL table to the clipboard.",
                C.Hi("copy splits") + ": Copies the currently viewed splits to the clipboard.",
            };
            return String.Join("\n", lines);
        }

        public void Run(ConsoleOutput output, string argument) {
            // An empty separator array splits on whitespace, and empty entries are dropped, so
            // extra spaces between words don't change the word count.
            string[] args = argument.Split(new char[]{}, StringSplitOptions.RemoveEmptyEntries);
            if (args.Length == 2 && args[0] == "ils") {
                RUN_GROUP_TAG? runGroupTag = ParseRunGroup(args[1]);
                if (!runGroupTag.HasValue) {
                    output.WriteError("invalid category: " + C.Hi(args[1]));
                    return;
                }
                RunGroup group = RunGroupHelper.GetInstance(runGroupTag.Value);
                string ils = "";
                // Each run in the group gets one line, in the group's order. A run without a PB
                // still gets an empty line, so every row stays aligned with its run.
                foreach (RunID run in group.Runs()) {
                    ILStat stat = ilStatsSave.FindILStat(run);
                    string score = stat.HasPB() ? stat.pbScore.ToSpreadsheetString() : "";
                    ils += String.Format("{0}\n", score);
                }
                WindowsClipboard.SetText(ils);
                string groupTitle = C.Hi(group.GroupTitle());
                output.WriteLine(String.Format("{0} IL table copied to clipboard.", groupTitle));
            } else if (args.Length == 1 && args[0] == "splits") {
                RunID run = overworld.ActiveRunID();
                SplitTimes splits = splitsSave.GetSavedSplits(run);
                string splitsStr = "";
                // Each split becomes a row holding its id and its in-game frame count, separated
                // by a tab so the two values paste into two columns.
                foreach (Split split in splits.splits) {
                    string frames = PModStrings.ConvertFramesToSpreadsheetString(split.time.igtFrames);
                    splitsStr += String.Format("{0}\t{1}\n", split.id, frames);
                }
                WindowsClipboard.SetText(splitsStr);
                string runTitle = C.Hi(PModStrings.GetLocalRunIDName(run));
                output.WriteLine(String.Format("Splits for {0} copied to clipboard.", runTitle));
            } else {
                // When there are no words at all, the error shows an empty target.
                string target = args.Length > 0 ? args[0] : "";
                output.WriteError("invalid copy target: " + C.Hi(target));
            }
        }

        /// <summary>
        /// Maps a category word to its run group tag. Any other word, including one that differs
        /// only in case, gives null, which Run reports as an invalid category.
        /// </summary>
        private RUN_GROUP_TAG? ParseRunGroup(string runGroupWord) {
            switch (runGroupWord) {
                case "any":
                    return RUN_GROUP_TAG.ANY;
                case "nb":
                    return RUN_GROUP_TAG.ANY_NO_BOOST;
                case "kb":
                    return RUN_GROUP_TAG.ANY_KEYBOARD;
                default:
                    return null;
            }
        }
    }
}
