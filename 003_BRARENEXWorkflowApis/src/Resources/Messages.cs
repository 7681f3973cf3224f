namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Texts of the results the DNS, databases and mail domain transactions return; the names are the codes
    /// their results and logs carry. {n} places are filled with string.Format.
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

        public const string QuotaExceeded = "QuotaExceeded";

        public const string DatabaseQuotaExceeded = "The owner's plans allow no database beyond the {0} held already.";

        public const string DatabaseInstanceNotFound = "The server role has no database instance {0}.";

        public const string DatabaseNotOnServer = "The database server holds no database {0}.";

        public const string DatabaseNotCreated = "The database server did not create the database.";

        public const string DatabaseUserPasswordChanged = "The password of the database user was changed.";

        public const string DatabaseTaskFailed = "The database task failed; its history says why.";

        public const string MailDomainCreated = "The mail domain was created.";

        public const string MailDomainDeleted = "The mail domain was deleted.";

        public const string MailDomainNotAvailable = "Domain is not available";

        public const string TriggerNotRun = "A trigger of this action could not run its command on the server of its role.";

        public const string WebsiteHasMailDomain = "The website has a mail domain already.";

        public const string MailServerLimitHit = "Server-Limit-Hit-For-MailServerType";

        public const string MailDomainNotOnServer = "The mail server holds no such mail domain.";

        public const string MailBoxDeleted = "The mailbox was deleted.";

        public const string MailBoxNotOnServer = "The mail server holds no such mailbox.";

        public const string MailBoxNotAvailable = "A mailbox of that name exists already.";

        public const string DistributionListUpdated = "The mailing list was changed.";

        public const string OrganizationExists = "An organization with this name exists already.";

        public const string OrganizationNotFound = "There is no such organization.";

        public const string OrganizationNotOnServer = "The server holds no such organization.";

        public const string OrganizationDeleted = "The organization was deleted.";

        public const string NotASubOu = "The organization has no such sub-OU.";

        public const string MailContactExists = "The organization has a mail contact of this address already.";

        public const string MailContactNotFound = "There is no such mail contact.";

        public const string DistributionListNotFound = "There is no such distribution list.";

        public const string PublicFolderNotFound = "There is no such public folder.";

        public const string PublicFolderExists = "The organization has a public folder of this name already.";

        public const string NotAnExchangeRole = "The server role is not an Exchange role.";
        public const string ServerNoHealth = ": the server is not healthy, its resources are not synced.";
        public const string ReportNotFound = "The report was not found.";

        public const string NotAnActiveDirectoryRole = "The server role is not an Active Directory role.";

        public const string TrustExists = "A trusted Active Directory of this name exists already.";

        public const string TrustNotFound = "There is no such trusted Active Directory.";

        public const string TrustInUse = "The trusted Active Directory is used by organizations.";

        public const string AddedSuccessfully = "Added successfully.";

        public const string UpdatedSuccessfully = "Updated successfully.";

        public const string InvalidRootOu = "The root OU must be a distinguished name (OU=…,DC=…).";

        public const string IpAddressAdded = "The IP address was added.";

        public const string IpAddressNotValid = "The IP address is not valid.";

        public const string IpAddressNotFound = "The IP address was not found.";

        public const string IpAddressDeleted = "The IP address was deleted.";

        public const string VLANAdded = "The VLAN was added.";

        public const string VLANNotFound = "The VLAN was not found.";

        public const string VLANUpdated = "The VLAN was updated.";

        public const string VLANDeleted = "The VLAN was deleted.";

        public const string VLANAssigned = "The VLANs were assigned to the user.";

        public const string VLANUnassigned = "The VLAN was taken from the user.";

        public const string VirtualMachineAdded = "The virtual machine was created.";

        public const string VirtualMachineUpdated = "The virtual machine was updated.";

        public const string VirtualMachineDeleted = "The virtual machine was deleted.";

        public const string VirtualMachineNotFound = "The virtual machine was not found.";

        public const string VirtualMachineExists = "The server has a virtual machine of this name already.";

        public const string VirtualMachineOperationUnknown = "The virtual machine has no such operation.";

        public const string OsTemplateNotFound = "The OS template was not found.";

        public const string VirtualDiskNotFound = "The virtual disk was not found on the server.";

        public const string IpAddressAssigned = "The IP addresses were assigned to the virtual machine.";

        public const string IpAddressReleased = "The IP address went back to its pool.";

        public const string IpAddressPoolEmpty = "The server's pool has too few free IP addresses.";

        public const string QuotaLimitReach = "The plan's static IP addresses are all in use.";

        public const string SnapshotNotFound = "The snapshot was not found.";

        public const string SnapshotApplied = "The virtual machine went back to the snapshot.";

        public const string SnapshotDeleted = "The snapshot was deleted.";
        public const string Office365RoleNotFound = "The organization's Office 365 server role was not found.";
        public const string Office365SubscriptionNotFound = "There is no such Office 365 subscription.";
        public const string Office365SubscriptionNotAdded = "Office 365 added none of the subscriptions.";
        public const string Office365SubscriptionSuspended = "The subscription is suspended.";
        public const string Office365SubscriptionResumed = "The subscription is active again.";
        public const string Office365OfferNotFound = "There is no such Office 365 offer.";
        public const string Office365PartnerNotFound = "Office 365 knows no partner of this MPN id.";

        public const string Office365UserNotFound = "There is no such Office 365 user.";

        public const string Office365UserExists = "The tenant has a user of this name already.";

        public const string Office365UserDeleted = "The Office 365 user is deleted.";

        public const string Office365NoLicenceLeft = "The subscription {0} has no licence left.";

        public const string Office365MailDomainNotVerified = "The domain is not one of the tenant's verified mail domains.";

        public const string DoesNotExist = "The {0} does not exist.";
    }
}
