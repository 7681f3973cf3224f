namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Names of the tables whose rows an audited action changes (recorded as the audit entry's module).
    /// </summary>
    public static class TableNames
    {
        public const string ControlServersConfiguredOperations = "ControlServersConfiguredOperations";
        public const string IpAddresss = "IpAddresss";
        public const string NatIpAddresss = "NatIpAddresss";
    }
}
