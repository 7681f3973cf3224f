using System;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    #region Imports

    #endregion

    /// <summary>
    /// Organization record exchanged by the API; members marked IgnoreDataMember are set and read
    /// only on the server side and are left out of data-contract serialization.
    /// </summary>
    public class OrganizationDto : StatusDto
    {
        public int OrganizationId { get; set; }

        public int MailboxDatabaseId { get; set; }

        public string MailboxDatabaseName { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Marked Obsolete, so any code that still reads or writes it gets a compiler warning.
        /// </summary>
        [Obsolete]
        public string MailServerType { get; set; }

        public string Provider { get; set; }

        public string RoleName { get; set; }

        /// <summary>
        /// Model validation rejects a request whose SystemName is missing.
        /// </summary>
        [Required]
        public string SystemName { get; set; }

        public string OWAAccess { get; set; }

        public int TotalMailDomains { get; set; }

        public int TotalMailboxes { get; set; }

        public int TotalSharePointSites { get; set; }

        public int TotalSIPDomains { get; set; }

        public int TotalSkypeUsers { get; set; }

        public int TotalAdUsers { get; set; }

        public int TotalAdGroups { get; set; }

        public int TotalAdContacts { get; set; }

        /// <summary>
        /// Kept off the wire, so a client cannot supply or read it; the server fills it in.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        [IgnoreDataMember]
        public string SAMNameExp { get; set; }

        public bool IsADSync { get; set; }

        public bool IsDatabaseSync { get; set; }

        public bool IsResourceSync { get; set; }

        [IgnoreDataMember]
        public string OUPath { get; set; }

        public string Regions { get; set; }

        public string DefaultDomain { get; set; }

        /// <summary>
        /// The id of the organization's primary email domain (exchangemaildomain); null when it has none.
        /// </summary>
        public int? PrimaryEmailDomain { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }

        public string ZipCode { get; set; }

        /// <summary>
        /// Json.NET leaves this property out of the output when it is null rather than writing a
        /// null value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        /// <summary>
        /// Kept out of data-contract serialization along with the suffix below.
        /// </summary>
        [IgnoreDataMember]
        public string OrganizationMSOLId { get; set; }

        [IgnoreDataMember]
        public string OrganizationSuffix { get; set; }

        public string State { get; set; }

        public int? CountryID { get; set; }

        /// <summary>
        /// The subscription plan named for the organization, and its id once found.
        /// </summary>
        public string PlanName { get; set; }

        public int PlanId { get; set; }

        /// <summary>
        /// How the organization is reached on the server of its role (server side only).
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public OrganizationCredentialsDto Credentials { get; set; }

        /// <summary>
        /// The name the organization was made under on its server.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public string CreationLog { get; set; }

        /// <summary>
        /// How the organization's directory is kept when the server is asked about it.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public BRARENEX.Common.Provisioning.DataContracts.SyncConfig SyncConfig { get; set; }

        /// <summary>
        /// The settings the organization keeps as text.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public OrganizationCustomSettings CustomSettings { get; set; }
    }
}
