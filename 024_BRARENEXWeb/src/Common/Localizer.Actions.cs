namespace BRARENEX.Web.Common
{
    public static partial class Localizer
    {
        /// <summary>
        /// Resource set of the virtual machine list, which shows these captions in its status
        /// column.
        /// </summary>
        private const string VmListHead = "list-vm";

        /// <summary>
        /// Shown while a machine's snapshots are being listed.
        /// </summary>
        public static LocalizedText ListingSnapshotsActionMessage { get; } = new LocalizedText(VmListHead, "ListingSnapshotsAction");

        /// <summary>
        /// Shown while a save, restart or shutdown runs; {0} takes the action.
        /// </summary>
        public static LocalizedText VmActionUnderProcessMessage { get; } = new LocalizedText(VmListHead, "VmActionUnderProcess");

        /// <summary>
        /// Shown while a machine restarts (powering down, then on).
        /// </summary>
        public static LocalizedText VmRestartUnderProcessMessage { get; } = new LocalizedText(VmListHead, "VmRestartUnderProcess");

        /// <summary>
        /// The caption of a running action, keyed by the action's name.
        /// </summary>
        public static LocalizedText ResourceForAction(ModelAction action)
        {
            return new LocalizedText(VmListHead, action.ToString());
        }
    }
}
