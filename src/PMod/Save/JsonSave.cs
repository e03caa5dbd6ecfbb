using System.IO;
using UnityEngine;

namespace PMod.Save {
    /// <summary>
    /// The public fields of a subclass, kept in a JSON file under Application.persistentDataPath.
    /// </summary>
    public abstract class JsonSave {
        private readonly string fileName;

        protected JsonSave(string fileName) { this.fileName = fileName; }

        private string FilePath() { return Path.Combine(Application.persistentDataPath, fileName); }

        protected void Load() {
            if (File.Exists(FilePath())) {
                JsonUtility.FromJsonOverwrite(File.ReadAllText(FilePath()), this);
            }
        }

        protected void Save() {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath(), JsonUtility.ToJson(this));
        }
    }
}
