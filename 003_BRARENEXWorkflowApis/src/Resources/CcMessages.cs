namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// The texts of the control centre's scheduled runs.
    /// </summary>
    public static class CcMessages
    {
        public const string ExchangeLicenseAlerts = "The licence holds no Exchange server or tenant level: the Exchange servers' mailboxes and public folders are not synced.";
    }
}
