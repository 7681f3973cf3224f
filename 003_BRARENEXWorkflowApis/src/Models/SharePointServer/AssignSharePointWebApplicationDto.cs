namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    using Shared;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    public class AssignSharePointWebApplicationDto : StatusDto
    {
        /// <summary>
        /// The web applications to assign to UserId in one call.
        /// </summary>
        public IList<SharePointUserWebApplicationDto> SharePointWebApplications { get; set; }

        [Required]
        public int UserId { get; set; }

        /// <summary>
        /// Not read from the request; the server fills in who made the assignment.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        public int OrganizationId { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// The user's SharePoint login the web applications are assigned to.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The web applications to assign to the user (put on the farm as given).
        /// </summary>
        public IList<SharePointUserWebApplicationDto> WebAppAssignMethodBody { get; set; }

        /// <summary>
        /// The web applications to take from the user (put on the farm marked deleted).
        /// </summary>
        public IList<SharePointUserWebApplicationDto> WebAppRevokeMethodBody { get; set; }
    }
}
