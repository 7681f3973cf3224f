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
    }
}
