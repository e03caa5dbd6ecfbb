// Plays the game's part: sets up a stage, starts the mod, then runs one frame for each line of
// standard input and prints what the frame drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program {
    private const string KEY_LINE_REGEX = @"^\[(ctrl\+)?(\w+)\]$";

    public static void Main() {
        SetUpStage();
        PMod.PModMain.Init();
        string clipboard = GUIUtility.systemCopyBuffer;
        string line;
        while ((line = System.Console.ReadLine()) != null) {
            RunFrame(line);
            GUI.drawn.ForEach(System.Console.WriteLine);
            StageState state = GlobalWork.Instance.state;
            System.Console.WriteLine("-- frame {0}, area {1}, time scale {2}", state.frame, state.area, Time.timeScale);
            if (GUIUtility.systemCopyBuffer != clipboard) {
                clipboard = GUIUtility.systemCopyBuffer;
                System.Console.WriteLine("-- clipboard:\n" + clipboard);
            }
        }
    }

    /// <summary>
    /// An endless stage with three areas, a katamari, a still object with vault points, one on a
    /// path, one roaming in a zone, and a cousin.
    /// </summary>
    public static void SetUpStage() {
        GlobalWork gWork = GlobalWork.Instance;
        gWork.stageNames = new string[] { "Stage 1", "Stage 2", "Stage 3" };
        gWork.stage = 0;
        gWork.endlessMode = true;
        gWork.physicsRunning = true;
        gWork.areaCount = 3;
        gWork.state = new StageState();
        gWork.state.katamari.position = new Vector3(0, 1, 0);
        gWork.state.katamari.collisionRays.Add(new Vector3(1, 0, 0));
        gWork.state.katamari.collisionRays.Add(new Vector3(0, 0, 1));
        gWork.state.props.Add(new Prop {
            id = 1, position = new Vector3(3, 1, 0), extents = new Vector3(1, 1, 1),
            vaultPoints = { new Vector3(3, 2, 0) },
        });
        gWork.state.props.Add(new Prop {
            id = 2, position = new Vector3(0, 1, 5), extents = new Vector3(1, 1, 1), motionType = "path",
            path = { new Vector3(0, 1, 5), new Vector3(5, 1, 5), new Vector3(5, 1, 10) },
        });
        gWork.state.props.Add(new Prop {
            id = 3, position = new Vector3(-5, 1, 0), extents = new Vector3(1, 1, 1), motionType = "roam",
            zoneCenter = new Vector3(-5, 1, 0), zoneExtents = new Vector3(3, 1, 3), roamState = "wander",
        });
        GameObject cousin = new GameObject("Cousin 1");
        GameObject body = new GameObject("Body");
        body.AddComponent<SkinnedMeshRenderer>().bones = new Transform[] {
            new Transform { name = "Hips" }, new Transform { name = "Spine" }, new Transform { name = "Head" },
        };
        cousin.children.Add(body);
        gWork.cousins = new List<GameObject> { cousin };
    }

    /// <summary>
    /// Unity's calls on every live behaviour: Update, OnGUI for each key event of the line, then
    /// OnGUI for the repaint. The game's frame count moves while time runs.
    /// </summary>
    public static void RunFrame(string line) {
        Call("Update", null);
        foreach (Event evt in KeyEvents(line)) {
            Call("OnGUI", evt);
        }
        GUI.drawn.Clear();
        Call("OnGUI", new Event { type = EventType.Repaint });
        if (Time.timeScale > 0) {
            ++GlobalWork.Instance.state.frame;
        }
    }

    /// <summary>
    /// "[Key]" or "[ctrl+Key]" presses one key by its KeyCode name; other text is typed, then Return.
    /// </summary>
    private static IEnumerable<Event> KeyEvents(string line) {
        Match key = Regex.Match(line, KEY_LINE_REGEX);
        if (key.Success) {
            KeyCode keyCode = Enum.Parse<KeyCode>(key.Groups[2].Value);
            return new Event[] { new Event { type = EventType.KeyDown, keyCode = keyCode, control = key.Groups[1].Success } };
        }
        if (line == "") return new Event[0];
        return line.Select(c => new Event { type = EventType.KeyDown, character = c })
                   .Append(new Event { type = EventType.KeyDown, keyCode = KeyCode.Return });
    }

    private static void Call(string method, Event evt) {
        foreach (MonoBehaviour behaviour in MonoBehaviour.live.ToList()) {
            Event.current = evt;
            behaviour.GetType().GetMethod(method)?.Invoke(behaviour, null);
            if (evt != null) GUI.EndGUI();
        }
    }
}
