/*
 * Carries the settings of one response queue: its name, organization and owner, timeout and
 * overflow handling, call limits and routing, groups, and the endpoints mapped to it. Validation
 * attributes mark which values DataAnnotations checks, while IgnoreDataMember keeps AddedBy,
 * ApiUserId and the violation report out of serialized payloads. Every member is an auto-property
 * with no logic, so the class adds nothing to StatusDto except these values.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    
    public class SkypeQueueDto : StatusDto
    {
        public int ResponseQueueId
        {
            get;
            set;
        }

        /// <summary>
        /// Under DataAnnotations validation, Required keeps its default AllowEmptyStrings of false,
        /// so it rejects a name that is null, empty or only whitespace.
        /// </summary>
        [Required]
        public string ResponseQueueName
        {
            get;
            set;
        }

        [Required]
        public int OrganizationId
        {
            get;
            set;
        }

        public string OrganizationName { get; set; }

        public int ServerRoleId
        {
            get;
            set;
        }

        public bool IsDisabled
        {
            get;
            set;
        }

        public bool IsDeleted
        {
            get;
            set;
        }

        public string QueueIdentity 
        { 
            get; 
            set; 
        }

        public string ApplicationServiceName 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Like ResponseQueueName, a description that is null, empty or blank fails validation.
        /// </summary>
        [Required]
        public string Description
        {
            get;
            set;
        }

        public int OwnerId
        {
            get;
            set;
        }

        /// <summary>
        /// Serialization skips this property, so a request body cannot set AddedBy; it holds only
        /// what code assigns on the object.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Serialization also skips ApiUserId, as it does AddedBy.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId
        {
            get;
            set;
        }

        /// <summary>
        /// No code here ties the timeout fields below to this flag; each one is set on its own.
        /// </summary>
        public bool EnableQueueTimeout
        {
            get;
            set;
        }

        public string TimeoutAction
        {
            get;
            set;
        }

        /// <summary>
        /// The Range bounds are inclusive: 10 and 65000 pass, while 9, 65001 or an unset 0 fail
        /// validation. The check ignores EnableQueueTimeout, so a queue with timeouts turned off
        /// still needs a value in range when it is validated.
        /// </summary>
        [Range(10, 65000)]
        public int TimeoutPeriod
        {
            get;
            set;
        }

        public string TimeoutQueueIdentity
        {
            get;
            set;
        }

        public string TimeoutQueueName
        {
            get;
            set;
        }

        public string TimeoutAddress
        {
            get;
            set;
        }

        /// <summary>
        /// EnableQueueOverflow
        /// </summary>
        public bool EnableQueueOverflow
        {
            get;
            set;
        }

        /// <summary>
        /// OverflowAction
        /// </summary>
        public string OverflowAction
        {
            get;
            set;
        }

        /// <summary>
        /// OverflowCandidate
        /// </summary>
        public string OverflowCandidate
        {
            get;
            set;
        }
        public string OverflowQueueIdentity
        {
            get;
            set;
        }
        public string OverflowQueueName
        {
            get;
            set;
        }

        public int MaximumCalls
        {
            get;
            set;
        }

        public int AgentAlertTime
        {
            get;
            set;
        }

        public string ParticipationPolicy
        {
            get;
            set;
        }

        public string RoutingMethod
        {
            get;
            set;
        }

        public string OverflowAddress
        {
            get;
            set;
        } 

        public string DistributionGroupAddress
        {
            get;
            set;
        }

        public IList<string> Groups
        {
            get;
            set;
        }

        public IList<string> GroupIdentities
        {
            get;
            set;
        }  
        
        /// <summary>
        /// The endpoints that take the queue's calls, and the highest priority among them.
        /// </summary>
        public IList<SkypeQueueEndpointMapDto> SkypeQueueEndpointMaps
        {
            get;
            set;
        }

        public int AssignmentPriority
        {
            get;
            set;
        }

        /// <summary>
        /// The id of the queue's tag at the licence service (its scheduler's name).
        /// </summary>
        public int QueueId
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized output leaves this out, so the report exists only on the object in memory.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport
        {
            get; set;
        }
    }
}
