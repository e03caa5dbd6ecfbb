using PMod.Stats;

namespace PMod.Overworld {
    public class PModOverworld {
        public static readonly PModOverworld Instance = new PModOverworld();

        public RunID ActiveRunID() {
            // Always the Any% group of the current stage.
            return new RunID { stage = GlobalWork.Instance.stage, group = RUN_GROUP_TAG.ANY };
        }
    }
}
