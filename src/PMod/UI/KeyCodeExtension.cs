using System;
using UnityEngine;

namespace PMod.UI {
    public static class KeyCodeExtension {
        /// <summary>
        /// Unity's name of the key in any case, e.g. "f1" or "RETURN". Null for any other text.
        /// </summary>
        public static KeyCode? ParseKeyCode(string name) {
            foreach (KeyCode key in Enum.GetValues(typeof(KeyCode))) {
                if (String.Equals(KeyCodeToString(key), name, StringComparison.OrdinalIgnoreCase)) {
                    return key;
                }
            }
            return null;
        }

        public static string KeyCodeToString(KeyCode key) {
            return key.ToString();
        }
    }
}
