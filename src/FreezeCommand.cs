/*
 * Console command that sets the physics freeze flag in gameplay to the opposite of its current
 * value and reports the new state.
 */
using PMod.Gameplay;
using System;
using UnityEngine;

namespace PMod.Console.Commands {
    class FreezeCommand : ConsoleCommand {
        private static GlobalWork gWork = GlobalWork.Instance;
        private static PModGameplay gameplay = PModGameplay.Instance;

        public string GetName() { return "freeze"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("freeze") + ": Freezes the game physics, or unfreezes if the game is frozen.",
            };
            return String.Join("\n", lines);
        }
        public void Run(ConsoleOutput output, string argument) {
            // Outside an endless category this only warns, and unlike frame advance the toggle
            // below still runs.
            if (!gameplay.IsEndlessCategoryActive()) {
                C.EndlessModeWarning(output);
            }
            bool freeze = !gameplay.IsFreezeEnabled();
            gameplay.SetPhysicsFreeze(freeze);
            output.WriteLine(freeze ? "Physics frozen." : "Physics unfrozen.");
        }
    }
}
