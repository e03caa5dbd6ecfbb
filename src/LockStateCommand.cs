/*
 * Console command that toggles the active savestate's read-only lock through SaveStateManager and
 * reports the new state.
 */
using PMod.SaveState;
using System;

namespace PMod.Console.Commands {
    class LockStateCommand : ConsoleCommand {
        private static SaveStateManager saveStateManager = SaveStateManager.Instance;

        public string GetName() { return "lockstate"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("lockstate") + ": Toggles a lock on making savestates.",
            };
            return String.Join("\n", lines);
        }

        public void Run(ConsoleOutput output, string argument) {
            if (argument == "") {
                // The toggle returns the state after flipping, so true is reported as locked. Any
                // non-empty argument, including whitespace, skips the toggle entirely.
                bool locked = saveStateManager.ToggleActiveStateReadOnly();
                string lockedState = locked ? "locked" : "unlocked";
                output.WriteLine(String.Format("Save state {0}.", C.Hi(lockedState)));
            } else {
                output.WriteError(String.Format("unrecognized argument: {0}.", C.Hi(argument)));
            }
        }
    }
}
