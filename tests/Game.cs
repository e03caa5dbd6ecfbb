using System;
using System.IO;
using PMod;
using PMod.Console;
using PMod.Gameplay;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The example's stage and start, with the saves in a folder of their own.
/// </summary>
static class Game {
    static Game() {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        PModMain.Init();
    }

    // A fresh stage, time running and the console closed.
    public static void Start() {
        Program.SetUpStage();
        PModGameplay.Instance.SetPhysicsFreeze(false);
        if (PModConsole.Instance.IsActive()) PModConsole.Instance.ToggleActive();
    }

    public static string Run(string command) {
        ConsoleOutput output = new ConsoleOutput();
        new CommandRunner(null).ExecuteString(command, output);
        return output.GetString();
    }

    // What the frame drew.
    public static string Frame(string line) {
        Program.RunFrame(line);
        return String.Join("\n", GUI.drawn) + "\n";
    }

    public static StageState State() { return GlobalWork.Instance.state; }

    // What the action logged to standard output.
    public static string Logged(Action action) {
        TextWriter stdout = System.Console.Out;
        StringWriter log = new StringWriter();
        System.Console.SetOut(log);
        try {
            action();
        } finally {
            System.Console.SetOut(stdout);
        }
        return log.ToString();
    }
}
