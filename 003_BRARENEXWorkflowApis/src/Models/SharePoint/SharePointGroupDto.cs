/*
 * Describes a SharePoint group with its site, user ids, assigned roles and member logins, and
 * extends StatusDto. Two of its ids are kept out of serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointGroupDto : StatusDto
    {
        /// <summary>
        /// Required makes DataAnnotations validation fail when GroupName or Description is null,
        /// empty or only whitespace.
        /// </summary>
        [Required]
        public string GroupName { get; set; }
        public string GroupLogin { get; set; }
        [Required]
        public string Description { get; set; }
        public string Dn { get; set; }
        public string SiteId { get; set; }
        public string SiteUrl { get; set; }
        public string GroupAdministrator { get; set; }
        public int OrganizationId { get; set; }
        public int AddedBy { get; set; }
        public int OwnerId { get; set; }
        public int ModifiedBy { get; set; }
        /// <summary>
        /// Serializers that honor IgnoreDataMember leave out ApiUserId and ServerRoleId, so neither
        /// is written out nor read in.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        public IList<SharePointRoleDto> SharePointRoles { get; set; }
        public IList<string> SharePointUsersLogin { get; set; }
    }
}
