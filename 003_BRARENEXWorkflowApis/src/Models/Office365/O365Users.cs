/*
 * Defines the data shapes passed around for Office 365 users: a full user record, a delete
 * request, a search filter with paging, and a list result with a total count. Each class inherits
 * status fields from StatusDto or paging fields from PaginationDto. DataAnnotations Required marks
 * the properties that validation demands, and IgnoreDataMember keeps some properties out of
 * data-contract payloads.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    [Serializable]
    public class O365UserDto : StatusDto
    {
        public int O365UserId { get; set; }
        [Required]
        public string UserName { get; set; }
        [Required]
        public string DisplayName { get; set; }
        [Required]
        public string Password { get; set; }
        [Required]
        public string FirstName { get; set; }
        [Required]
        public string LastName { get; set; }
        public int MailDomainId { get; set; } 
        [Required]
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string MSOLId { get; set; }
        public int MailboxId { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Serializers that honor IgnoreDataMember skip this property, so it is neither read from
        /// nor written to a request body and must be set in code; binary serialization under
        /// Serializable still includes it.
        /// </summary>
        [IgnoreDataMember]
        public string O365SubscriptionIds { get; set; }
        public Nullable<int> AddedBy { set; get; }
        public Nullable<int> ModifiedBy { set; get; }
        public int DeletedBy { get; set; }
        public int ServerRoleId { get; set; }
        [Required]
        public string MailDomainName { get; set; } 
        public string EmailAddress { get; set; }
        /// <summary>
        /// Subscriptions are carried here as a list of ids, which is serialized, unlike the
        /// O365SubscriptionIds string above.
        /// </summary>
        public List<int> UserSubscriptions { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public string OrganizationMSOLId { get; set; }
        [IgnoreDataMember]
        public string Region { get; set; }
    }

    [Serializable]
    public class O365DeleteUserDto : StatusDto
    {
        public int O365UserId { get; set; }
        [Required]
        public string UserName { get; set; }
        /// <summary>
        /// A delete request requires the mail domain id, while O365UserDto requires MailDomainName
        /// and leaves MailDomainId optional.
        /// </summary>
        [Required]
        public int MailDomainId { get; set; }
        [Required]
        public int OrganizationId { get; set; }
        public string MSOLId { get; set; }
        public int MailboxId { get; set; }
        public bool IsDeleted { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public string OrganizationMSOLId { get; set; }
    }

    [Serializable]
    public class O365UserSearchDto : PaginationDto
    {
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        public int OwnerId { get; set; }
        /// <summary>
        /// OwnerId is serialized but ServerRoleId and Flag are not, so a caller can send an owner
        /// filter but not these two.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }

        public string Username { get; set; }
        public string LicenseServiceType { get; set; }
        public bool ExactMatch { get; set; }
    }

    [Serializable]
    public class O365UserListDto : StatusDto
    {
        public IList<O365UserDto> Users { get; set; }
        public int TotalRecords { get; set; }
    }
}
