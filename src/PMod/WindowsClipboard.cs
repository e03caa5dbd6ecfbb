using UnityEngine;

namespace PMod {
    public static class WindowsClipboard {
        public static void SetText(string text) {
            // Goes through Unity's systemCopyBuffer, not a Windows call.
            GUIUtility.systemCopyBuffer = text;
        }
    }
}
