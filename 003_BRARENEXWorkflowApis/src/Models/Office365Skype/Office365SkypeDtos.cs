/*
 * Data objects for per-user online policy and audio/video settings. The user objects identify a
 * user by organization id, user id and a required name. The list object groups thirteen named
 * policy lists, each holding policies with a name, display name and description.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;
 

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    public class SkypeOnlineUserDto  : StatusDto
    {
        public int OrganizationId { get; set; }  
        public int UserId { get; set; }

        /// <summary>
        /// Only UserName is marked required, so ids left at their zero default still pass
        /// data-annotation validation.
        /// </summary>
        [Required]
        public string UserName { get; set; }
    }

    public class SkypeOnlineUserAudioVideoSettingsDto : SkypeOnlineUserDto
    {  
        /// <summary>
        /// Defaults to true, so an instance built without setting it, or bound from input that
        /// omits it, reads as disabled.
        /// </summary>
        public bool AudioVideoDisabled { get; set; }= true;

    }

    public class SkypeOnlineUserPolicyDto : StatusDto
    {
        public int OrganizationId { get; set; }
        public int UserId { get; set; }

        [Required]
        public string UserName { get; set; }

        public string PolicyName { get; set; }
    }

    public class SkypeOnlineUserPoliciesListDto : StatusDto
    {
        public string O365UserName { get; set; }
         
        /// <summary>
        /// These are fields rather than properties, so a serializer that handles only properties by
        /// default, such as System.Text.Json, needs field support enabled to include them.
        /// </summary>
        public SkypeOnlinePolicyListDto ConferencingPolicies;
        public SkypeOnlinePolicyListDto ClientVersionPolicies;
        public SkypeOnlinePolicyListDto PinPolicies;
        public SkypeOnlinePolicyListDto ExternalAccessPolicies;
        public SkypeOnlinePolicyListDto ArchivingPolicies;
        public SkypeOnlinePolicyListDto LocationPolicies;
        public SkypeOnlinePolicyListDto MobilityPolicies;
        public SkypeOnlinePolicyListDto PersistentChatPolicies;
        public SkypeOnlinePolicyListDto ClientPolicies;
        public SkypeOnlinePolicyListDto VoicePolicies;
        public SkypeOnlinePolicyListDto DialPlanPolicies;
        public SkypeOnlinePolicyListDto BroadcastMeetingPolicies;
        public SkypeOnlinePolicyListDto OnlineDialOutPolicies;   
    }

    public class SkypeOnlinePolicyDto
    {  
        public  string Name { get; set; }
        public  string DisplayName { get; set; }
        public  string Description { get; set; }
    }


    public class SkypeOnlinePolicyListDto : StatusDto
    {  
        public  List<SkypeOnlinePolicyDto> Policies;
    }

}
