/*
 * Request models for bringing an organization under management: importing an existing one with its
 * mail domain, creating a directory organization, and creating an organizational unit inside one.
 * Each model extends StatusDto and is checked by data-annotation attributes. RequiredIf makes one
 * field depend on another. Fields marked IgnoreDataMember are left out of data-contract
 * serialization, so a serialized request does not carry them.
 */
using System;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// Import request: OwnerId, ServerRoleId, SystemName and MailDomainName carry Required, while
    /// the mailbox database and role name fields are optional.
    /// </summary>
    public class ImportOrganizationDto : StatusDto
    {
        public int OrganizationId { get; set; }
        public int MailboxDatabaseId { get; set; }
        public string MailboxDatabaseName { get; set; }
        [Required]
        public int OwnerId { get; set; }
        [Required]
        public int ServerRoleId { get; set; }
        public string RoleName { get; set; }
        [Required]
        public string SystemName { get; set; }
        [Required]
        public string MailDomainName { get; set; }
        /// <summary>
        /// AddedBy, ApiUserId and the violation report are outside the serialized contract and keep
        /// their defaults, 0 or null, unless code assigns them after the request is read.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
    /// <summary>
    /// Directory organization request: Users is built per instance, so each request starts with its
    /// own recipient management set id unless the caller supplies one.
    /// </summary>
    public class ActiveDirectoryOrganizationDto : StatusDto
    {
        [Required]
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        [Required]
        public string SystemName { get; set; }
        public string DomainName { get; set; }
        public string Provider { get; set; }
        /// <summary>
        /// OrganizationSuffix is required only while OrganizationId is below 1; for example 0
        /// demands a suffix, while 5 lets it stay null.
        /// </summary>
        [RequiredIf("OrganizationId", Operator.LessThan, 1, "10000000")]
        public string OrganizationSuffix { get; set; }
        public int OwnerId { get; set; }
        public int? ActiveDirectoryTrustId { get; set; }
        public string City { get; set; }
        public int CountryId { get; set; }
        public int? ResellerId { get; set; }
        public string State { get; set; }
        public string MailboxPolicyId { get; set; }
        public string OrganizationOwnerDetails { get; set; }
        /// <summary>
        /// The users' recipient management set (a new one unless the caller names it).
        /// </summary>
        public ActiveDirectoryOrganizationUsersDto Users { get; set; } = new ActiveDirectoryOrganizationUsersDto();
        public int PlanId { get; set; }
        public bool UseAutoMapping { get; set; }
        /// <summary>
        /// The organization the directory is kept for (this one when its directory is synchronised).
        /// </summary>
        public int ActiveDirectoryOrganizationId { get; set; }
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }

    /// <summary>
    /// Organizational unit request: OrganizationId and OUName carry Required, and the location,
    /// owner, reseller and plan fields are optional.
    /// </summary>
    public class ActiveDirectorySubOrganizationDto : StatusDto
    {
        [Required]
        public int OrganizationId { get; set; }
        [Required]
        public string OUName { get; set; }
        public string SystemName { get; set; }
        public int OwnerId { get; set; }
        public int? ActiveDirectoryTrustId { get; set; }
        public string City { get; set; }
        public int CountryId { get; set; }
        public int? ResellerId { get; set; }
        public string State { get; set; }
        public string MailboxPolicyId { get; set; }
        /// <summary>
        /// The recipient management set (a new one unless the caller names it).
        /// </summary>
        public string RecipientManagementSetId { get; set; } = Guid.NewGuid().ToString();
        public int PlanId { get; set; }
        public bool UseAutoMapping { get; set; }
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }

    /// <summary>
    /// The users of a directory organization: the recipient management set they are kept in.
    /// </summary>
    public class ActiveDirectoryOrganizationUsersDto
    {
        /// <summary>
        /// Guid.NewGuid().ToString() yields a 36-character hyphenated string, new for each
        /// instance, so two requests share a set only when a caller assigns the same value.
        /// </summary>
        public string RecipientManagementSetId { get; set; } = Guid.NewGuid().ToString();
    }
}
