using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Bulk feasibility check for a list of users in one organization.
    /// </summary>
    public class SkypeBulkUsersFeasibilityDto : StatusDto
    {
        [Required]
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// Null when the body omits it.
        /// </summary>
        public List<SkypeBulkUserDto> Users;

        /// <summary>
        /// The organization's licence id the users are checked against.
        /// </summary>
        public Guid ObjectId { get; set; }
    }
}
