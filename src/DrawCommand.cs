/*
 * Console command that toggles debug overlays drawn by four viewer singletons. Each
 * whitespace-separated word of the argument is run at once through ExecuteArgumentWord.
 * Afterwards, the matched words and the unmatched words are reported in two separate messages.
 */
using PMod.Data;
using PMod.Simulation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PMod.Console.Commands {
    class DrawCommand : ConsoleCommand {

        /// <summary>
        /// The viewer singletons are captured once per command instance, and ExecuteArgumentWord
        /// only calls their toggle methods.
        /// </summary>
        private GeometryViewer geometryViewer = GeometryViewer.Instance;
        private PropInfoViewer propInfoViewer = PropInfoViewer.Instance;
        private PropMotionViewer propMotionViewer = PropMotionViewer.Instance;
        private PropZoneViewer propZoneViewer = PropZoneViewer.Instance;

        public string GetName() { return "draw"; }
        public string GetHelp() {
            string[] lines = new string[] {
                C.Hi("draw katamaricollision") + ": Draws the katamari's collision rays.",
                C.Hi("draw objectboxes") + ": Draws the bounding boxes of unattached objects.",
                C.Hi("draw vaultpoints") + ": Draws the vault points of objects that have them.",
                C.Hi("draw objectinfo") + ": Draws the IDs (and motion types) of (moving) objects.",
                C.Hi("draw objectpaths") + ": Draws the paths followed by objects which follow a path.",
                C.Hi("draw objectzones") + ": Draws the zones confining randomly roaming objects.",
                C.Hi("draw objectroam") + ": Draws movement state of randomly roaming objects.",
                "Multiple arguments can be used in the same command: "
                + C.Hi("draw objectboxes vaultpoints") + ".",
            };
            return String.Join("\n", lines);
        }

        public void Run(ConsoleOutput output, string argument) {
            List<string> recognizedWords = new List<string>();
            List<string> unrecognizedWords = new List<string>();
            string[] argWords = argument.Split(new char[]{}, StringSplitOptions.RemoveEmptyEntries);
            // Words run in the order typed, and each occurrence calls its toggle again, so
            // "objectboxes objectboxes" flips that overlay twice.
            for (int i = 0; i < argWords.Length; ++i) {
                string argWord = argWords[i];
                if (ExecuteArgumentWord(argWord)) {
                    recognizedWords.Add(argWord);
                } else {
                    unrecognizedWords.Add(argWord);
                }
            }
            // Mixed input prints both messages, because recognized toggles still take effect when
            // other words are rejected. An empty argument prints nothing.
            if (recognizedWords.Count > 0) {
                // Each word is quoted and the list is comma-joined, e.g. "vaultpoints",
                // "objectinfo".
                string recognizedStr = String.Join(
                    ", ",
                    recognizedWords.Select(w => "\"" + w + "\"").ToArray()
                );
                output.WriteLine(String.Format("Executed draw commands: {0}", C.Hi(recognizedStr)));
            }
            // Unrecognized words are collected rather than stopping the loop, so a single error
            // lists all of them.
            if (unrecognizedWords.Count > 0) {
                string unrecognizedStr = String.Join(
                    ", ",
                    unrecognizedWords.Select(w => "\"" + w + "\"").ToArray()
                );
                output.WriteError(String.Format("unrecognized arguments {0}", C.Hi(unrecognizedStr)));
            }
        }

        /// <summary>
        /// Runs the toggle that matches one word and returns whether the word was known. Matching
        /// is exact and case-sensitive, so "ObjectBoxes" is unrecognized. Three words share
        /// geometryViewer and two share propMotionViewer.
        /// </summary>
        private bool ExecuteArgumentWord(string word) {
            switch (word) {
                case "katamaricollision":
                    geometryViewer.ToggleDrawKatamariMesh();
                    return true;
                case "objectboxes":
                    geometryViewer.ToggleDrawUnattachedBbox();
                    return true;
                case "vaultpoints":
                    geometryViewer.ToggleDrawPropVaultPoints();
                    return true;
                case "objectinfo":
                    propInfoViewer.ToggleDrawPropInfo();
                    return true;
                case "objectpaths":
                    propMotionViewer.ToggleDrawPropPaths();
                    return true;
                case "objectzones":
                    propZoneViewer.ToggleDrawZones();
                    return true;
                case "objectroam":
                    propMotionViewer.ToggleDrawRoamMotion();
                    return true;
                default:
                    return false;
            }
        }
    }
}
