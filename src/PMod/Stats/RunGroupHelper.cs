namespace PMod.Stats {
    public static class RunGroupHelper {
        // Indexed by RUN_GROUP_TAG.
        private static readonly RunGroup[] GROUPS = new RunGroup[] {
            new RunGroup(RUN_GROUP_TAG.ANY, "Any%"),
            new RunGroup(RUN_GROUP_TAG.ANY_NO_BOOST, "Any% No Boost"),
            new RunGroup(RUN_GROUP_TAG.ANY_KEYBOARD, "Any% Keyboard"),
        };

        public static RunGroup GetInstance(RUN_GROUP_TAG tag) {
            // A value outside the enum's three members throws IndexOutOfRangeException.
            return GROUPS[(int)tag];
        }
    }
}
