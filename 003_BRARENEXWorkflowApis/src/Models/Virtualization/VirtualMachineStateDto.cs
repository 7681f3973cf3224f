namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    /// <summary>
    /// Represents the state of a virtual machine.
    /// </summary>
    public enum VirtualMachineStateDto
    {
        #region Public Members

        /// <summary>
        /// Virtual machine is in a deleted state.
        /// </summary>
        Deleted = 32775,

        /// <summary>
        /// Virtual machine is currently migrating.
        /// </summary>
        Migrating = 32772,

        /// <summary>
        /// Virtual machine is turned off.
        /// </summary>
        Off = 3,

        /// <summary>
        /// Virtual machine is paused.
        /// </summary>
        Paused = 32768,

        /// <summary>
        /// Virtual machine is transitioning to the paused state.
        /// </summary>
        Pausing = 32776,

        /// <summary>
        /// Virtual machine is resetting.
        /// </summary>
        Reset = 10,

        /// <summary>
        /// Virtual machine is suspended.
        /// </summary>
        Suspended = 32769,

        /// <summary>
        /// Virtual machine is currently saving its state.
        /// </summary>
        Saving = 32773,

        /// <summary>
        /// Virtual machine state is saved.
        /// </summary>
        Saved = 6,

        /// <summary>
        /// Virtual machine is taking a snapshot.
        /// </summary>
        Snapshotting = 32771,

        /// <summary>
        /// Virtual machine is running.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Virtual machine is starting.
        /// </summary>
        Starting = 32770,

        /// <summary>
        /// Virtual machine is stopping.
        /// </summary>
        Stopping = 32774,

        /// <summary>
        /// Virtual machine state could not be retrieved.
        /// </summary>
        Unknown = 0

        #endregion
    }
}
