/*
 * Console command that empties the console output, or drops only its oldest lines when given a
 * count.
 */
using System;
using UnityEngine;

namespace PMod.Console.Commands {
    class ClearCommand : ConsoleCommand {
        public string GetName() { return "clear"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("clear") + ": Clears the entire terminal.",
                C.Hi("clear [n]") + ": Clears the first [n] lines of the terminal.",
            };
            return String.Join("\n", lines);
        }
        public void Run(ConsoleOutput output, string argument) {
            int numLines;
            // Any argument that isn't an integer, including an empty one, clears everything, while
            // "clear 3" trims only the first three lines.
            bool parsed = int.TryParse(argument, out numLines);
            if (parsed) {
                output.TrimLeadingLines(numLines);
            } else {
                output.Clear();
            }
        }
    }
}
