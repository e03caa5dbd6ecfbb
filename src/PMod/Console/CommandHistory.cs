using System;
using System.Collections.Generic;

namespace PMod.Console {
    /// <summary>
    /// The cursor counts back from the bottom: 0 is the stashed prompt, 1 the newest command.
    /// </summary>
    public class CommandHistory {
        private readonly List<string> commands = new List<string>();
        private int? cursor;
        private string tempBottomEntry = "";

        public void PushCommand(string command) { commands.Add(command); }

        public bool IsCursorInitialized() { return cursor.HasValue; }

        /// <summary>
        /// Null starts at 0, the stashed prompt.
        /// </summary>
        public void InitCursor(int? position) { cursor = position ?? 0; }

        public void SetTempBottomEntry(string entry) { tempBottomEntry = entry; }

        public string MoveCursor(int delta) {
            // InitCursor must come first, since Value throws on null. With 3 commands, cursor 1
            // gives commands[2], the newest.
            cursor = Math.Clamp(cursor.Value + delta, 0, commands.Count);
            return cursor == 0 ? tempBottomEntry : commands[commands.Count - cursor.Value];
        }

        public void EndCursor() { cursor = null; }
    }
}
