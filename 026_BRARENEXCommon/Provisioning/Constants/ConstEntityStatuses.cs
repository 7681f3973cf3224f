namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// The kinds of entity whose status a workflow changes, and the statuses it sets.
    /// </summary>
    public static class ConstEntityStatuses
    {
        public const int DatabaseEntityId = 1;

        public const int DatabaseUserEntityId = 2;

        public const int UpdatedEntityStatus = 1;

        public const int DeletedEntityStatus = 2;
    }
}
