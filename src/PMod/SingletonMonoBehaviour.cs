using UnityEngine;

namespace PMod {
    public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour {
        private static T instance;

        public static T Instance {
            get {
                // Unity's == null is also true for a destroyed object, so a destroyed instance is
                // made again.
                if (instance == null) {
                    GameObject gameObject = new GameObject(typeof(T).Name);
                    // Keeps the object across scene loads.
                    Object.DontDestroyOnLoad(gameObject);
                    instance = gameObject.AddComponent<T>();
                }
                return instance;
            }
        }
    }
}
