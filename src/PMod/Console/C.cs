using System;

namespace PMod.Console {
    public static class C {
        private const string HIGHLIGHT_COLOR = "yellow";

        /// <summary>
        /// Unity rich-text colour tag; shows as yellow only where rich text is on.
        /// </summary>
        public static string Hi(string s) {
            return String.Format("<color={0}>{1}</color>", HIGHLIGHT_COLOR, s);
        }

        public static void EndlessModeWarning(ConsoleOutput output) {
            output.WriteLine(String.Format("Warning: this needs the {0} category.", Hi("endless")));
        }
    }
}
