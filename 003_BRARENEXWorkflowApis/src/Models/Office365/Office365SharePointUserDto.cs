/*
 * Data shapes for SharePoint site users: a single user record, a paged search filter, a paged
 * result list with a total count, and a delete request. The user, list and delete shapes extend
 * StatusDto, and the search shape extends PaginationDto. Members marked IgnoreDataMember are left
 * out of data-contract serialization, so their values are neither read from nor written to
 * serialized messages.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365SharePointUserDto : StatusDto
    {
        [Required]
        public int Office365UserId { get; set; }
        /// <summary>
        /// By default, RequiredAttribute rejects a GroupName that is null, empty or only
        /// whitespace.
        /// </summary>
        [Required]
        public string GroupName { get; set; }
        public int SPUserId { get; set; }
        /// <summary>
        /// A member of a SharePoint Online group as the tenant gives it: its id there, title, login and principal type.
        /// </summary>
        public int Id { get; set; }
        public string Title { get; set; }
        public string LoginName { get; set; }
        public string UserPrincipalName { get; set; }
        public int PrincipalTypeId { get; set; }
        public string UserName { get; set; }
        public string DisplayName { get; set; }
        public int OrganizationId { get; set; }
        public int SiteId { get; set; }
        public string SiteUrl { get; set; }
        /// <summary>
        /// AddedBy and ApiUserId are excluded from serialized data, while OwnerId stays in it.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
    public class Office365SharePointUserSearchDto : PaginationDto
    {
        public int SPSiteId { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// Here OwnerId is excluded from serialization, unlike in the user and delete shapes.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        public string UserName { get; set; }

    }
    public class Office365SharePointUserListDto : StatusDto
    {
        public System.Collections.Generic.IList<Office365SharePointUserDto> SpUsers { get; set; }
        public int TotalRecords { get; set; }
    }
    public class Office365SharePointUserDeleteDto : StatusDto
    {
        [Required]
        public int SPUserId { get; set; }
        /// <summary>
        /// Of the members declared in the delete request, only SPUserId, OwnerId and UserName are
        /// carried in serialized data.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public string SiteUrl { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public string UserName { get; set; }
    }
}
