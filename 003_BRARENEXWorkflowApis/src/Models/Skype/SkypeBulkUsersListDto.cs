using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Bulk creation of users in one server pool.
    /// </summary>
    public class SkypeBulkUsersListDto : StatusDto
    {
        [Required]
        public int OrganizationId { get; set; }
        [Required]
        public string UserServerPool { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// A public field rather than a property; it stays null when the body omits it.
        /// </summary>
        public List<SkypeBulkUserDto> Users;
        /// <summary>
        /// Not read from the request body.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        /// <summary>
        /// The checked list as AddBulkSkypeUsers takes it: the organization's licence id, the users found feasible and those refused.
        /// </summary>
        public Guid ObjectId { get; set; }
        public List<SkypeBulkUserDto> FeasibleUsers { get; set; }
        public List<SkypeBulkUserDto> RejectedUsers { get; set; }

        /// <summary>
        /// How the users are to be enabled (as SkypeUserDto's route values) and the server they are enabled on.
        /// </summary>
        public int? SipDomainId { get; set; }
        public int ServerId { get; set; }
        public int? PoolId { get; set; }
        public bool? IsAnyOtherSipBeingUsed { get; set; }
        public string SipProviderName { get; set; }
        public bool? PreliminaryRegister { get; set; }
        public int TeamsUserType { get; set; }
        public string BotId { get; set; }
    }
}
