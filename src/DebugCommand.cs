/*
 * Console command with empty help text that ignores its argument and only calls
 * CousinSkeletons.LogCousinSmrBones.
 */
using PMod.Data;

namespace PMod.Console.Commands {
    class DebugCommand : ConsoleCommand {
        private GlobalWork gWork = GlobalWork.Instance;

        public string GetName() { return "debug"; }
        public string GetHelp() { return ""; }
        public void Run(ConsoleOutput output, string argument) {
            CousinSkeletons.LogCousinSmrBones();
        }
    }
}
