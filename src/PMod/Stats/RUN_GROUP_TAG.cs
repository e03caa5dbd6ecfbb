namespace PMod.Stats {
    /// <summary>
    /// Order must match RunGroupHelper.GROUPS, which is indexed by these values.
    /// </summary>
    public enum RUN_GROUP_TAG { ANY, ANY_NO_BOOST, ANY_KEYBOARD }
}
