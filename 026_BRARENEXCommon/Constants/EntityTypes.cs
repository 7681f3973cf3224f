namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The kind of entity a provisioning endpoint is registered for.
    /// </summary>
    public enum EntityTypes
    {
        Cluster = 1
    }
}
