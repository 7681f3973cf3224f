namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// The processes a provisioning server runs, and their statuses, as its notices name them.
    /// </summary>
    public static class ProvisioningServerEnumerations
    {
        public enum ProcessStatuses
        {
            Started
        }

        public enum ProcessTypes
        {
            ImportDatabase
        }
    }
}
