/*
 * Holds one response group's name, organization, owner, routing, server and credential settings
 * alongside inherited status fields. DataAnnotations attributes mark the fields that validation
 * demands, and IgnoreDataMember fields stay out of serialized payloads. The response group and its
 * organization are tied together through OrganizationId and the server list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeGroupDto : StatusDto
    {
        public int ResponseGroupId { get; set; }

        /// <summary>
        /// Required fails validation on null or empty strings unless empty strings are explicitly
        /// allowed.
        /// </summary>
        [Required]
        public string ResponseGroupName { get; set; }

        /// <summary>
        /// Because an int is never null, Required accepts any value here, including the default 0.
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public int ServerRoleId { get; set; }

        public bool IsDisabled { get; set; }

        public bool IsDeleted { get; set; }

        public string GroupIdentity { get; set; }

        public string ApplicationServiceName { get; set; }

        [Required]
        public string Description { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// This value and ApiUserId are not serialized, so they never arrive from a request body.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public int AgentAlertTime { get; set; }

        public string ParticipationPolicy { get; set; }

        public string RoutingMethod { get; set; }

        public string DistributionGroupAddress { get; set; }

        public List<string> EnterpriseVoiceUsers { get; set; }

        public int SkypeGroupId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string EwsUrl { get; set; }

        public string EwsLogin { get; set; }

        public string EwsPassword { get; set; }

        /// <summary>
        /// The Skype servers the response group is on (the first names its organization).
        /// </summary>
        public List<SkypeServerDto> SkypeServersList { get; set; }
        
        /// <summary>
        /// Kept out of serialized payloads, so it is only set and read in code.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
