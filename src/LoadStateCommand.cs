/*
 * Console command that asks SaveStateManager to load the active savestate and reports whether
 * loading succeeded.
 */
using PMod.SaveState;
using System;

namespace PMod.Console.Commands {
    class LoadStateCommand : ConsoleCommand {
        private static SaveStateManager saveStateManager = SaveStateManager.Instance;

        public string GetName() { return "loadstate"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("loadstate") + ": Loads the default savestate.",
            };
            return String.Join("\n", lines);
        }

        public void Run(ConsoleOutput output, string argument) {
            // The argument is compared to the empty string exactly, so any text, even a lone
            // space, is rejected as an unrecognized argument and nothing loads.
            if (argument == "") {
                bool loaded = saveStateManager.LoadActiveState();
                if (loaded) {
                    output.WriteLine("Loaded active state.");
                } else {
                    output.WriteError("couldn't load active state.");
                }
            } else {
                output.WriteError(String.Format("unrecognized argument: {0}.", C.Hi(argument)));
            }
        }
    }
}
