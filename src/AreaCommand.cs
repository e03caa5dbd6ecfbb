/*
 * Console command that moves the loaded area forward or back by a signed count taken from its
 * argument, then reports which area is now loaded.
 */
using System;
using PMod.Gameplay;

namespace PMod.Console.Commands {
    class AreaCommand : ConsoleCommand {
        private static PModGameplay gameplay = PModGameplay.Instance;
        private static GlobalWork gWork = GlobalWork.Instance;

        public string GetName() { return "area"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("area +[n]") + String.Format(": Moves forward by {0} load areas.", C.Hi("[n]"))
            };
            return String.Join("\n", lines);
        }

        public void Run(ConsoleOutput output, string argument) {
            argument = argument.Trim();
            // delta stays 0 unless the argument starts with a sign and the rest parses, because
            // int.TryParse writes 0 on failure. So "+x", an unsigned "5" and "+0" all end up as
            // the invalid case. For example, "-3" parses to 3 and is then negated to -3.
            int delta = 0;
            if (argument.StartsWith("+")) {
                int.TryParse(argument.Substring(1), out delta);
            } else if (argument.StartsWith("-")) {
                int.TryParse(argument.Substring(1), out delta);
                delta = -delta;
            }
            if (delta == 0) {
                output.WriteError("invalid delta");
                return;
            }
            gameplay.ChangeLoadedArea(delta);
            output.WriteLine(String.Format("Changed load area to {0}.", gameplay.CurrentLoadArea()));
        }
    }
}
