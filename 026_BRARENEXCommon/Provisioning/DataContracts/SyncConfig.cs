namespace BRARENEX.Common.Provisioning.DataContracts
{
    /// <summary>
    /// How a server role's organizations are kept: in a directory synchronised with the role's
    /// domain controller (IsDirSync), and the PowerShell address that overrides the configured one.
    /// </summary>
    public class SyncConfig
    {
        public bool IsDirSync { get; set; }

        public string PsUrl { get; set; }
    }
}
