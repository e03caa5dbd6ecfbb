using System;
using System.Linq;

namespace PMod.Console {
    public class ConsoleOutput {
        private string text = "";

        public string GetString() { return text; }

        public void WriteLine(string s) { text += s + "\n"; }

        public void WriteError(string s) { WriteLine("Error: " + s); }

        /// <summary>
        /// n <= 0 drops nothing, n past the last line empties the output.
        /// </summary>
        public void TrimLeadingLines(int n) {
            text = String.Join("\n", text.Split('\n').Skip(n));
        }

        public void Clear() { text = ""; }
    }
}
