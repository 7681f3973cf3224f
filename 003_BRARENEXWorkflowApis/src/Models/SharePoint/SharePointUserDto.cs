/*
 * Describes one SharePoint user for creating, updating or listing. UserName is always required and
 * must be an email address, while CreateNewUser turns on the requirement for UserEmailAddress and
 * UserPassword. Members marked IgnoreDataMember are left out by serializers that honor that
 * attribute, so values such as AddedBy, ApiUserId and the violation report are not exchanged.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointUserDto : StatusDto
    {
        /// <summary>
        /// When true, the RequiredIf checks on UserEmailAddress and UserPassword demand values;
        /// when false, both may stay empty.
        /// </summary>
        public bool CreateNewUser { get; set; }
        public int SPUserId { get; set; }

        [EmailAddress]
        [Required]
        public string UserName { get; set; }
        public string DisplayName { get; set; }

        [EmailAddress]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "10000000")]
        public string UserEmailAddress { get; set; }

        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "10000000")]
        public string UserPassword { get; set; }
        public string UserLogin { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string Provider { get; set; }
        public int OrganizationId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string OrganizationName { get; set; }
        public int SiteId { get; set; }
        public string SiteUrl { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int AddedBy { get; set; }
        public int OwnerId { get; set; }
        public int CResourceId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ModifiedBy { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// Roles and the general profile travel as nested objects, and each stays null unless
        /// supplied, because nothing here initializes them.
        /// </summary>
        public IList<SharePointRoleDto> SharePointRoles { get; set; }
        public UserGeneralProfileDto GeneralProfile { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
