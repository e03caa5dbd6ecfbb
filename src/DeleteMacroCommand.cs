/*
 * Console command that removes a macro bound to a hotkey. The key name is checked in stages, and
 * each failed stage writes its own error: it must parse to a key code, the key must be one of
 * MacroCommand's allowed hotkeys, and ConsoleSave must find a macro to delete. On success the
 * deleted macro is echoed, with a verb chosen by whether it had been saved.
 */
using System;
using System.Linq;
using UnityEngine;
using PMod.UI;
using PMod.Save;

namespace PMod.Console.Commands {
    class DeleteMacroCommand : ConsoleCommand {
        private static GlobalWork gWork = GlobalWork.Instance;
        private static PModGlobalHotkeys globalHotkeys = PModGlobalHotkeys.Instance;
        private static ConsoleSave hotkeyMacrosSave = ConsoleSave.Instance;
        private static PModConsole console = null;
        private static readonly string HELP = String.Join("\n", new string[] {
            C.Hi("deletemacro [key]") +
                ": Deletes the macro temporarily bound to the hotkey [key] if one exists. "
                + "If not, deletes the macro saved to [key] if one exists."
        });
        private const string ARG_PARSE_REGEX = @"([^\s]+)(?:\s+(.*))?";

        public string GetName() {
            return "deletemacro";
        }

        public string GetHelp() {
            return HELP;
        }

        public void Run(ConsoleOutput output, string argument) {
            // Upper-casing before parsing lets the key name be typed in any case.
            argument = argument.Trim().ToUpper();
            KeyCode? nullableKeycode = KeyCodeExtension.ParseKeyCode(argument);
            if (!nullableKeycode.HasValue) {
                output.WriteError(String.Format("unrecognized key name '{0}'.", C.Hi(argument)));
                return;
            }
            KeyCode keyCode = nullableKeycode.Value;
            string keyStr = C.Hi(KeyCodeExtension.KeyCodeToString(keyCode));
            if (!MacroCommand.VALID_HOTKEYS.Contains(keyCode)) {
                output.WriteError(String.Format("the key {0} can't be used as a hotkey.", keyStr));
                return;
            }
            var deletedMacroResult = hotkeyMacrosSave.DeleteMacro(keyCode);
            // A null result means nothing was bound to the key. Otherwise the value carries the
            // deleted macro text and its saved flag.
            if (!deletedMacroResult.HasValue) {
                output.WriteError(String.Format("no macro found for key {0}.", keyStr));
                return;
            }

            string saveVerb = MacroCommand.SaveVerb(deletedMacroResult.Value.saved);
            output.WriteLine(String.Format("Deleted the macro {0} to {1}: {2}.",
                                           saveVerb,
                                           keyStr,
                                           C.Hi(deletedMacroResult.Value.macro)));
        }
    }
}
