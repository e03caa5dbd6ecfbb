using System;
using System.Text.RegularExpressions;
using PMod.Console.Commands;

namespace PMod.Console {
    public class CommandRunner {
        /// <summary>
        /// Unanchored. Group 2 is empty when nothing follows the first word; an empty string gives
        /// an empty name.
        /// </summary>
        public const string ARG_PARSE_REGEX = @"([^\s]+)(?:\s+(.*))?";
        private const string HELP_COMMAND_NAME = "help";

        private readonly ConsoleCommand[] commands = new ConsoleCommand[] {
            new AreaCommand(), new ClearCommand(), new CopyCommand(), new DebugCommand(),
            new DeleteMacroCommand(), new DrawCommand(), new FrameAdvanceCommand(), new FreezeCommand(),
            new LoadStateCommand(), new LockStateCommand(), new MacroCommand(),
        };

        public CommandRunner(PModConsole console) { }

        /// <summary>
        /// The first word names the command, the rest after the whitespace is its argument.
        /// </summary>
        public void ExecuteString(string str, ConsoleOutput output) {
            Match match = Regex.Match(str, ARG_PARSE_REGEX);
            string name = match.Groups[1].Value;
            // "help" is not in the list, so it is checked first; commands with empty help text
            // print nothing.
            if (name == HELP_COMMAND_NAME) {
                foreach (ConsoleCommand command in commands) {
                    if (command.GetHelp() != "") output.WriteLine(command.GetHelp());
                }
                return;
            }
            foreach (ConsoleCommand command in commands) {
                // The first command with a matching name wins, so the order of the array matters.
                if (command.GetName() == name) {
                    command.Run(output, match.Groups[2].Value);
                    return;
                }
            }
            output.WriteError(String.Format("unknown command {0}.", C.Hi(name)));
        }
    }
}
