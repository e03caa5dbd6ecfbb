// Stand-in for the game's state: plain fields that the mod reads and the example sets.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GlobalWork {
    public static readonly GlobalWork Instance = new GlobalWork();
    public string[] stageNames = new string[0];
    public int stage = -1; // Index into stageNames, -1 outside a stage
    public bool endlessMode;
    public bool physicsRunning;
    public int areaCount = 1;
    public StageState state = new StageState();
    public List<GameObject> cousins = new List<GameObject>();
}

[Serializable]
public class StageState {
    public int frame;
    public int area;
    public Katamari katamari = new Katamari();
    public List<Prop> props = new List<Prop>();
}

[Serializable]
public class Katamari {
    public Vector3 position;
    public List<Vector3> collisionRays = new List<Vector3>();
}

[Serializable]
public class Prop {
    public int id;
    public Vector3 position, extents;
    public bool attached;
    public List<Vector3> vaultPoints = new List<Vector3>();
    public string motionType; // null for a still object
    public List<Vector3> path = new List<Vector3>();
    public Vector3 zoneCenter, zoneExtents;
    public string roamState; // null unless the object roams
}
