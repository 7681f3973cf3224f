/*
 * Virtual machine states with fixed numeric codes that are not sequential, so conversions must go
 * by value rather than position.
 */
namespace BRARENEX.Web.Models.Virtualization
{
    public enum VirtualMachineStateModel
    {
        Deleted = 32775,

        Migrating = 32772,

        Off = 3,

        Paused = 32768,

        Pausing = 32776,

        Reset = 10,

        Suspended = 32769,

        Saving = 32773,

        Saved = 6,

        Snapshotting = 32771,

        Started = 2,

        Starting = 32770,

        Stopping = 32774,

        Unknown = 0
    }
}
