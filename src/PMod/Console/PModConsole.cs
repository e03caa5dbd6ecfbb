/*
 * In-game console drawn with Unity's immediate-mode GUI. While it is active, OnGUI first handles
 * key presses (close, submit, Ctrl font size, history, macro hotkeys). It then draws a background
 * box, a one-line prompt and a scrollable output area, and closes itself when focus leaves both.
 * Typed commands and macros both go through ExecuteString into a CommandRunner that writes to the
 * shared ConsoleOutput.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

using PMod.Console.Commands;
using PMod.Gameplay;
using PMod.Save;
using PMod.UI;

namespace PMod.Console {

    public class PModConsole : SingletonMonoBehaviour<PModConsole> {
        public const KeyCode TOGGLE_CONSOLE_KEY = KeyCode.BackQuote;
        public const KeyCode INCREASE_FONT_SIZE_KEY = KeyCode.Equals;
        public const KeyCode DECREASE_FONT_SIZE_KEY = KeyCode.Minus;
        private const int V_SCROLL_SPEED = 8;
        private const int V_SCROLLBAR_WIDTH = 20;
        private const int FONT_SIZE_DELTA = 3;
        private const KeyCode SUBMIT_COMMAND_KEY = KeyCode.Return;
        private const string BACKGROUND_CONTROL_NAME = "background";
        private const string PROMPT_CONTROL_NAME = "prompt";
        private const string OUTPUT_CONTROL_NAME = "output";
        /// <summary>
        /// Unity draws GUI with lower depth on top, so -1 keeps the console above GUI at the
        /// default depth of 0.
        /// </summary>
        private const int TOP_LAYER_DEPTH = -1;

        private ConsoleOutput output = new ConsoleOutput();
        private CommandRunner runner = new CommandRunner(null);
        private CommandHistory commandHistory = new CommandHistory();
        private Rect backgroundRect;
        private Rect promptRect;
        private Rect outputViewRect; // The real rect where output is drawn, can be partially offscreen
        private Rect outputDisplayRect; // The visible portion of outputViewRect

        private Texture2D backgroundTexture;
        private Texture2D promptTexture;
        private Texture2D outputTexture;

        // Configurable
        private Vector2 consolePos = new Vector2(50, 50);
        private int consoleWidthPx = 600;
        private int consoleHeightPx = 500;
        private int promptHeightPx = 30;
        private int promptPaddingPx = 5;
        /// <summary>
        /// AlignScrollToLastOutput drops the oldest output lines once the wrapped text would reach
        /// this height.
        /// </summary>
        private int outputViewHeight = 2000; // Should be very large, for no wrapping

        private Color backgroundColor = new Color(0.8f, 0.8f, 0.8f, 1.00f);
        private Color terminalColor = new Color(0.5f, 0.5f, 0.5f, 1.00f);
        private Color outputColor = new Color(0.3f, 0.3f, 0.3f, 1.00f);

        private bool active = false;
        /// <summary>
        /// Set by ToggleActive when the console opens. The next OnGUI consumes it to focus the
        /// prompt and scroll to the newest output.
        /// </summary>
        private bool justActive = false;
        private string promptStr = "";
        /// <summary>
        /// Set after a history recall so that the next draw moves the prompt caret to the end of
        /// the recalled text.
        /// </summary>
        private bool moveCursorToEnd = false;
        private int fontSize = 25;
        private Vector2 scrollPos = new Vector2();

        private static PModGameplay gameplay = PModGameplay.Instance;
        private static ConsoleSave consoleSave = ConsoleSave.Instance;

        /// <summary>
        /// Rects and textures are built once here from the default layout, and the saved font size
        /// then replaces the default of 25.
        /// </summary>
        public PModConsole() {
            UpdatePositionRects();
            fontSize = consoleSave.GetFontSize();
        }

        /// <summary>
        /// Lays the prompt along the bottom and the output above it, with padding around each. The
        /// defaults give background (50,50,600,500), prompt (55,515,590,30), output display
        /// (55,55,590,455) and view (55,55,570,2000). The view is narrower by the scrollbar width.
        /// Textures are rebuilt at the end because their sizes follow these rects.
        /// </summary>
        private void UpdatePositionRects() {
            backgroundRect = new Rect(consolePos.x, consolePos.y,
                                      consoleWidthPx, consoleHeightPx);
            promptRect = new Rect(consolePos.x + promptPaddingPx,
                                  consolePos.y + consoleHeightPx - (promptPaddingPx + promptHeightPx),
                                  consoleWidthPx - promptPaddingPx * 2,
                                  promptHeightPx);
            outputDisplayRect = new Rect(consolePos.x + promptPaddingPx,
                                         consolePos.y + promptPaddingPx,
                                         consoleWidthPx - promptPaddingPx * 2,
                                         consoleHeightPx - promptHeightPx - promptPaddingPx * 3);
            outputViewRect = new Rect(outputDisplayRect.x,
                                      outputDisplayRect.y,
                                      outputDisplayRect.width - V_SCROLLBAR_WIDTH,
                                      outputViewHeight);
            CreateRectTextures();
        }

        private void CreateRectTextures() {
            backgroundTexture = UnityGUI.CreateSolidTexture(backgroundColor,
                                                            consoleWidthPx,
                                                            consoleHeightPx,
                                                            Color.black);
            promptTexture = UnityGUI.CreateSolidTexture(terminalColor,
                                                        (int)promptRect.width,
                                                        (int)promptRect.height);
            outputTexture = UnityGUI.CreateSolidTexture(outputColor,
                                                        (int)outputViewRect.width,
                                                        (int)outputViewRect.height,
                                                        Color.black);
        }

        /// <summary>
        /// Unity calls OnGUI for several events per frame, so key handling is limited to KeyDown
        /// and the drawing below repeats on each call. Nothing is handled or drawn while the
        /// console is closed.
        /// </summary>
        public void OnGUI() {
            if (!active) return;
            GUI.depth = TOP_LAYER_DEPTH;
            Event evt = Event.current;
            if (evt.type == EventType.ScrollWheel) {
                scrollPos.y += evt.delta.y * V_SCROLL_SPEED;
            }
            if (evt.type == EventType.KeyDown) {
                switch (evt.keyCode) {
                    // Returning here skips drawing, so the console disappears on the same event.
                    case TOGGLE_CONSOLE_KEY:
                        active = false;
                        return;
                    case SUBMIT_COMMAND_KEY:
                        ExecutePromptCommand();
                        AlignScrollToLastOutput();
                        break;
                    case INCREASE_FONT_SIZE_KEY:
                        // The font size changes only while Ctrl is held. ConsoleSave applies the
                        // delta and returns the new size, which the styles pick up the next time
                        // they are built.
                        if (evt.control) {
                            fontSize = consoleSave.ChangeFontSize(FONT_SIZE_DELTA);
                        }
                        break;
                    case DECREASE_FONT_SIZE_KEY:
                        if (evt.control) {
                            fontSize = consoleSave.ChangeFontSize(-FONT_SIZE_DELTA);
                        }
                        break;
                }
                // Handle arrow keys
                if (evt.keyCode == KeyCode.UpArrow ||
                    evt.keyCode == KeyCode.DownArrow) {
                    // The first arrow press starts history browsing and stores the unsent prompt
                    // as a temporary bottom entry, so moving back down can return to it. Up passes
                    // +1 and Down passes -1.
                    if (!commandHistory.IsCursorInitialized()) {
                        commandHistory.InitCursor(null);
                        commandHistory.SetTempBottomEntry(promptStr);
                    }
                    int delta = (evt.keyCode == KeyCode.UpArrow) ? +1 : -1;
                    promptStr = commandHistory.MoveCursor(delta);
                    moveCursorToEnd = true;
                } else {
                    commandHistory.EndCursor(); // Reset position if anything else is pressed
                }
                // Check macros
                foreach (KeyCode code in MacroCommand.VALID_HOTKEYS) {
                    if (evt.keyCode == code) {
                        string macro = consoleSave.GetActiveMacro(code);
                        if (macro != null) {
                            ExecuteString(macro);
                            return;
                        }
                    }
                }
            }
            GUI.Box(backgroundRect, "", GetBackgroundStyle());
            GUI.SetNextControlName(PROMPT_CONTROL_NAME);
            promptStr = GUI.TextField(promptRect, promptStr, GetPromptStyle());
            if (moveCursorToEnd) {
                // The focused text field's TextEditor holds its caret. Moving the caret after
                // TextField has taken the recalled text places it at the end.
                TextEditor ted = (TextEditor)GUIUtility.GetStateObject(typeof(TextEditor), GUIUtility.keyboardControl);
                ted.MoveTextEnd();
                moveCursorToEnd = false;
            }
            scrollPos = GUI.BeginScrollView(outputDisplayRect,
                                            scrollPos,
                                            outputViewRect,
                                            GUIStyle.none,
                                            new GUIStyle(GUI.skin.verticalScrollbar));
            GUI.SetNextControlName(OUTPUT_CONTROL_NAME);
            GUI.TextArea(outputViewRect, output.GetString(), GetOutputStyle());
            GUI.EndScrollView();
            if (justActive) {
                GUI.FocusControl(PROMPT_CONTROL_NAME);
                AlignScrollToLastOutput();
                justActive = false;
            }
            // Once focus is on neither the prompt nor the output, for example after a click
            // elsewhere, the console closes itself.
            string focusedControl = GUI.GetNameOfFocusedControl();
            if (focusedControl != PROMPT_CONTROL_NAME && focusedControl != OUTPUT_CONTROL_NAME) {
                active = false;
            }
        }

        /// <summary>
        /// An empty prompt is ignored and isn't pushed to history. After a command runs, the prompt
        /// is cleared.
        /// </summary>
        private void ExecutePromptCommand() {
            if (promptStr == "") return;
            commandHistory.PushCommand(promptStr);
            ExecuteString(promptStr);
            promptStr = "";
        }

        /// <summary>
        /// Shared path for typed commands and hotkey macros, so both call ForceDq before the runner
        /// writes into output.
        /// </summary>
        public void ExecuteString(string str) {
            // Force dq on command execute
            gameplay.ForceDq();
            runner.ExecuteString(str, output);
        }

        /// <summary>
        /// Measures the wrapped height of the output without trailing newlines and drops the oldest
        /// line until the height is below outputViewHeight. It then scrolls so the last line sits
        /// at the bottom of the viewport. For example, 1000 px of content in a 455 px viewport
        /// gives scrollPos.y 545, while 300 px of content gives 0.
        /// </summary>
        private void AlignScrollToLastOutput() {
            float contentHeight;
            while (true) {
                string outputStr = output.GetString().TrimEnd('\n');
                contentHeight = GetOutputStyle().CalcHeight(new GUIContent(outputStr),
                                                            outputViewRect.width);
                if (contentHeight < outputViewHeight) {
                    break;
                }
                output.TrimLeadingLines(1);
            }
            scrollPos.y = Math.Max(contentHeight - outputDisplayRect.height, 0);
        }

        private GUIStyle GetBackgroundStyle() {
            GUIStyle style = new GUIStyle(GUI.skin.box);
            style.normal.background = backgroundTexture;
            return style;
        }

        private GUIStyle GetPromptStyle() {
            GUIStyle style = new GUIStyle(GUI.skin.box);
            style.fontSize = fontSize;
            style.normal.background = promptTexture;
            style.alignment = TextAnchor.MiddleLeft;
            return style;
        }

        private GUIStyle GetOutputStyle() {
            GUIStyle style = new GUIStyle(GUI.skin.box);
            style.fontSize = fontSize;
            style.normal.background = outputTexture;
            style.alignment = TextAnchor.UpperLeft;
            // Word wrap must be on so that CalcHeight in AlignScrollToLastOutput measures the
            // wrapped height at the view width.
            style.wordWrap = true;
            return style;
        }

        /// <summary>
        /// Opening sets justActive for a one-time focus and also calls ForceDq, while closing only
        /// clears the flag.
        /// </summary>
        public void ToggleActive() {
            active = !active;
            if(active) {
                justActive = true;
                // Force dq on activate
                gameplay.ForceDq();
            }
        }

        public bool IsActive() {
            return active;
        }
    }
}
