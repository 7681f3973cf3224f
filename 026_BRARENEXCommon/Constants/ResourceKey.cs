namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Keys of the resources a plan or a tenant holds, as their names are stored (a resource's
    /// ResourceName, a tenant resource's ResourceKey).
    /// </summary>
    public enum ResourceKey
    {
        /// <summary>
        /// Address of the Azure box that new Azure instances are reached through.
        /// </summary>
        azureBoxIpAddress,

        /// <summary>
        /// SSH port of the Azure box.
        /// </summary>
        azureBoxSshPort
    }
}
