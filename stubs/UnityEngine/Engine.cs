// Stand-in for Unity's engine classes: only what the mod and the example call, plain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {
    public class Object {
        public string name;

        public static void DontDestroyOnLoad(Object target) { }
    }

    public class Component : Object {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component {
        // The behaviours that the engine calls each frame, in the order they were made.
        public static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
    }

    public class Transform : Component { }

    public class SkinnedMeshRenderer : Component {
        public Transform[] bones = new Transform[0];
    }

    public class Camera : Component {
        public static Camera main = new Camera();

        // The stand-in's screen keeps a point's world coordinates.
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }

    public class GameObject : Object {
        public readonly List<Component> components = new List<Component>();
        // Stand-in for the transform hierarchy.
        public readonly List<GameObject> children = new List<GameObject>();

        public GameObject(string name) { this.name = name; }

        public T AddComponent<T>() where T : Component {
            T component = (T)Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) MonoBehaviour.live.Add(behaviour);
            return component;
        }

        public T[] GetComponentsInChildren<T>() {
            return components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
        }
    }

    public static class Debug {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Time {
        public static float timeScale = 1;
    }

    public static class Application {
        public static string persistentDataPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PMod");
    }

    public static class JsonUtility {
        private static readonly JsonSerializerOptions OPTIONS = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), OPTIONS); }

        public static void FromJsonOverwrite(string json, object objectToOverwrite) {
            foreach (JsonProperty property in JsonDocument.Parse(json).RootElement.EnumerateObject()) {
                FieldInfo field = objectToOverwrite.GetType().GetField(property.Name);
                field?.SetValue(objectToOverwrite, property.Value.Deserialize(field.FieldType, OPTIONS));
            }
        }
    }

    public enum KeyCode {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Minus = 45,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Equals = 61, BackQuote = 96,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15
    }

    public struct Vector2 {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public override string ToString() { return String.Format("({0}, {1}, {2})", x, y, z); }
    }

    public struct Color {
        public static readonly Color black = new Color(0, 0, 0, 1);
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    // The stand-in renders nothing, so a texture keeps no pixels.
    public class Texture2D {
        public Texture2D(int width, int height) { }

        public void SetPixel(int x, int y, Color color) { }

        public void Apply() { }
    }
}
