using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using PMod.UI;
using PMod.Save;

namespace PMod.Console.Commands {
    /// <summary>
    /// Takes "[key] [command]", or "save [key] [command]" to write the macro to the file.
    /// </summary>
    class MacroCommand : ConsoleCommand {
        private static ConsoleSave consoleSave = ConsoleSave.Instance;
        private const string SAVE_WORD = "save";
        // Keys that type nothing into the prompt.
        public static readonly KeyCode[] VALID_HOTKEYS = new KeyCode[] {
            KeyCode.F1, KeyCode.F2, KeyCode.F3, KeyCode.F4, KeyCode.F5, KeyCode.F6,
            KeyCode.F7, KeyCode.F8, KeyCode.F9, KeyCode.F10, KeyCode.F11, KeyCode.F12,
        };

        public string GetName() { return "macro"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("macro [key] [command]") + ": Binds [command] to the hotkey [key] until the game closes.",
                C.Hi("macro save [key] [command]") + ": Saves [command] to the hotkey [key].",
            };
            return String.Join("\n", lines);
        }

        public static string SaveVerb(bool saved) {
            return saved ? "saved" : "bound";
        }

        public void Run(ConsoleOutput output, string argument) {
            Match match = Regex.Match(argument, CommandRunner.ARG_PARSE_REGEX);
            // Only a lower-case first word "save" counts. The rest is then split again, e.g. "save
            // F1 area 1" gives key F1 and command "area 1".
            bool save = match.Groups[1].Value == SAVE_WORD;
            if (save) {
                match = Regex.Match(match.Groups[2].Value, CommandRunner.ARG_PARSE_REGEX);
            }
            // The upper case only shows in error text, since ParseKeyCode ignores case.
            string keyName = match.Groups[1].Value.ToUpper();
            string command = match.Groups[2].Value.Trim();
            KeyCode? nullableKeycode = KeyCodeExtension.ParseKeyCode(keyName);
            if (!nullableKeycode.HasValue) {
                output.WriteError(String.Format("unrecognized key name '{0}'.", C.Hi(keyName)));
                return;
            }
            KeyCode keyCode = nullableKeycode.Value;
            string keyStr = C.Hi(KeyCodeExtension.KeyCodeToString(keyCode));
            // Only F1 to F12 are accepted.
            if (!VALID_HOTKEYS.Contains(keyCode)) {
                output.WriteError(String.Format("the key {0} can't be used as a hotkey.", keyStr));
                return;
            }
            if (command == "") {
                output.WriteError(String.Format("no command given for the key {0}.", keyStr));
                return;
            }
            // A bound macro lasts until the game closes and wins over one saved to the same key.
            if (save) {
                consoleSave.SaveMacro(keyCode, command);
            } else {
                consoleSave.BindMacro(keyCode, command);
            }
            output.WriteLine(String.Format("Macro {0} to {1}: {2}.", SaveVerb(save), keyStr, C.Hi(command)));
        }
    }
}
