/*
 * Console command that queues frame advances in gameplay and reports how many were queued. It
 * refuses unless physics is active and an endless category is running.
 */
using System;
using PMod.Gameplay;

namespace PMod.Console.Commands {
    class FrameAdvanceCommand : ConsoleCommand {
        private static PModGameplay gameplay = PModGameplay.Instance;

        public string GetName() { return "frameadvance"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("frameadvance") + String.Format(": Queues {0} frame advance.", C.Hi("1")),
                C.Hi("frameadvance [n]") + String.Format(": Queues {0} frame advances.", C.Hi("[n]")),
            };
            return String.Join("\n", lines);
        }

        public void Run(ConsoleOutput output, string argument) {
            // Physics is checked before the endless category, so when both checks fail only the
            // physics error appears.
            if (!gameplay.ArePhysicsActive()) {
                output.WriteError("game physics inactive.");
                return;
            }
            if (!gameplay.IsEndlessCategoryActive()) {
                C.EndlessModeWarning(output);
                return;
            }
            int numFrameAdvances = 0;
            // Only a truly empty argument means one advance. Whitespace or non-numbers parse to 0
            // and, like zero or a negative count, are rejected below. "frameadvance 5" queues
            // five.
            if (argument.Length == 0) {
                numFrameAdvances = 1;
            } else {
                int.TryParse(argument.Trim(), out numFrameAdvances);
            }
            if (numFrameAdvances <= 0) {
                output.WriteError(String.Format("That's really clever. You must watch {0}.", C.Hi("Rick and Morty")));
                return;
            }
            gameplay.QueueFrameAdvances(numFrameAdvances);
            // Adds the plural suffix, giving "1 frame advance" but "5 frame advances".
            string s = (numFrameAdvances == 1) ? "" : "s";
            output.WriteLine(String.Format("Queueing {0} frame advance{1}.", C.Hi(numFrameAdvances.ToString()), s));
        }
    }
}
