// Stand-in for Unity's immediate-mode GUI and GL: during a repaint, each draw with text and each
// GL line goes into GUI.drawn, the stand-in's screen for the frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public enum EventType { KeyDown = 4, ScrollWheel = 6, Repaint = 7, Used = 12 }

    public class Event {
        public static Event current;
        public EventType type;
        public KeyCode keyCode;
        public char character;
        public bool control;
        public Vector2 delta;

        public void Use() { type = EventType.Used; }
    }

    public enum TextAnchor { UpperLeft = 0, MiddleLeft = 3 }

    public class GUIContent {
        public string text;

        public GUIContent(string text) { this.text = text; }
    }

    public class GUIStyleState {
        public Texture2D background;
    }

    public class GUIStyle {
        public static GUIStyle none = new GUIStyle();
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public bool wordWrap;

        public GUIStyle() { }

        public GUIStyle(GUIStyle other) {
            fontSize = other.fontSize;
            alignment = other.alignment;
            wordWrap = other.wordWrap;
        }

        // A character is half the font size wide and a line is the font size high.
        public float CalcHeight(GUIContent content, float width) {
            int perLine = Math.Max(1, (int)(width * 2 / fontSize));
            int lines = content.text.Split('\n').Sum(l => Math.Max(1, (l.Length + perLine - 1) / perLine));
            return lines * fontSize;
        }
    }

    public class GUISkin {
        public GUIStyle box = new GUIStyle();
        public GUIStyle label = new GUIStyle();
        public GUIStyle verticalScrollbar = new GUIStyle();
    }

    public static class GUI {
        public static readonly List<string> drawn = new List<string>();
        public static int depth;
        public static GUISkin skin = new GUISkin();
        private static string nextControlName;
        private static string focusedControl = "";
        private static int clipDepth;

        public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text, style); }

        public static void Label(Rect position, string text) { Draw("Label", position, text, skin.label); }

        public static string TextField(Rect position, string text, GUIStyle style) {
            return Edit("TextField", position, text, style);
        }

        public static string TextArea(Rect position, string text, GUIStyle style) {
            return Edit("TextArea", position, text, style);
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect,
                                              GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) {
            ++clipDepth;
            return scrollPosition;
        }

        public static void EndScrollView() { --clipDepth; }

        // The host calls this after each OnGUI: every scroll view begun must have been ended.
        public static void EndGUI() {
            if (clipDepth != 0) Debug.Log("GUI error: scroll views begun and ended don't match.");
            clipDepth = 0;
        }

        public static void SetNextControlName(string name) { nextControlName = name; }

        public static void FocusControl(string name) { focusedControl = name; }

        public static string GetNameOfFocusedControl() { return focusedControl; }

        private static string Edit(string kind, Rect position, string text, GUIStyle style) {
            Event evt = Event.current;
            if (nextControlName == focusedControl && evt.type == EventType.KeyDown && evt.character != 0) {
                text += evt.character;
                evt.Use();
            }
            Draw(kind, position, text, style);
            return text;
        }

        private static void Draw(string kind, Rect position, string text, GUIStyle style) {
            nextControlName = null;
            if (Event.current.type == EventType.Repaint) {
                drawn.Add(String.Format("{0} at ({1}, {2}), size {3}: {4}", kind, position.x, position.y, style.fontSize, text));
            }
        }
    }

    public class TextEditor {
        // The stand-in's text fields only add at the end, where the caret already is.
        public void MoveTextEnd() { }
    }

    public static class GUIUtility {
        public static string systemCopyBuffer = "";
        public static int keyboardControl;

        public static object GetStateObject(Type type, int controlID) { return Activator.CreateInstance(type); }
    }

    public static class GL {
        public const int LINES = 1;
        private static readonly List<Vector3> vertices = new List<Vector3>();

        public static void Begin(int mode) { vertices.Clear(); }

        public static void Vertex(Vector3 v) { vertices.Add(v); }

        public static void End() {
            for (int i = 0; i + 1 < vertices.Count; i += 2) {
                GUI.drawn.Add(String.Format("Line {0} - {1}", vertices[i], vertices[i + 1]));
            }
        }
    }
}
