namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Texts of the results the DNS transaction returns; the names are the codes its results and
    /// logs carry.
    /// </summary>
    public static class Messages
    {
        public const string Success = "The operation was completed successfully.";

        public const string Failure = "The operation could not be completed.";

        public const string Error = "An error occurred.";

        public const string DetailedError = "Details:";

        public const string ActionSkipped = " was skipped.";

        public const string DnsZoneExists = "A DNS zone with this name already exists.";

        public const string DnsZoneDbCreate = "The DNS zone was saved.";

        public const string DnsResourceCreate = "The DNS zone could not be created on the DNS server.";

        public const string DnsZoneProvisioningFailed = "The DNS zone could not be provisioned.";

        public const string DnsLoadMailRecordsSkipped = "Loading the mail records of the zone was skipped.";

        public const string WebsiteSettingResellerDnsDeleted = "The reseller DNS settings were deleted.";

        public const string WebsiteSettingResellerDnsDeleteError = "The reseller DNS settings could not be deleted.";

        public const string WebsiteUpdateDnsIpSkipped = "Updating the DNS records to the new IP address was skipped.";
    }
}
