using System.Collections.Generic;

namespace PMod.Stats {
    public class RunGroup {
        private readonly RUN_GROUP_TAG tag;
        private readonly string title;

        public RunGroup(RUN_GROUP_TAG tag, string title) {
            this.tag = tag;
            this.title = title;
        }

        /// <summary>
        /// One run for each of the game's stages, in the game's order.
        /// </summary>
        public IEnumerable<RunID> Runs() {
            for (int stage = 0; stage < GlobalWork.Instance.stageNames.Length; ++stage) {
                yield return new RunID { stage = stage, group = tag };
            }
        }

        public string GroupTitle() { return title; }
    }
}
