using System;
using System.Collections.Generic;
using UnityEngine;

namespace PMod.Save {
    public class ConsoleSave : JsonSave {
        public static readonly ConsoleSave Instance = new ConsoleSave();
        private const int DEFAULT_FONT_SIZE = 25;
        private const int MIN_FONT_SIZE = 1;

        [Serializable]
        public class Macro {
            public KeyCode key;
            public string command;
        }

        public int fontSize = DEFAULT_FONT_SIZE;
        public List<Macro> macros = new List<Macro>();
        // Bound macros last until the game closes, so they are not saved.
        private readonly Dictionary<KeyCode, string> boundMacros = new Dictionary<KeyCode, string>();

        public ConsoleSave() : base("console.json") {
            Load();
        }

        public int GetFontSize() { return fontSize; }

        public int ChangeFontSize(int delta) {
            fontSize = Math.Max(fontSize + delta, MIN_FONT_SIZE);
            Save();
            return fontSize;
        }

        /// <summary>
        /// The macro bound to the key, else the one saved to it, else null.
        /// </summary>
        public string GetActiveMacro(KeyCode key) {
            string macro;
            if (boundMacros.TryGetValue(key, out macro)) return macro;
            return macros.Find(m => m.key == key)?.command;
        }

        public void BindMacro(KeyCode key, string command) {
            boundMacros[key] = command;
        }

        public void SaveMacro(KeyCode key, string command) {
            macros.RemoveAll(m => m.key == key);
            macros.Add(new Macro { key = key, command = command });
            Save();
        }

        /// <summary>
        /// Deletes the macro bound to the key if any, else the one saved to it. Null when neither.
        /// </summary>
        public (string macro, bool saved)? DeleteMacro(KeyCode key) {
            string macro;
            if (boundMacros.Remove(key, out macro)) return (macro, false);
            Macro savedMacro = macros.Find(m => m.key == key);
            if (savedMacro == null) return null;
            macros.Remove(savedMacro);
            Save();
            return (savedMacro.command, true);
        }
    }
}
