/*
 * Declares per-user Skype Online operations: reading and updating audio and video status,
 * assigning each kind of policy, listing a user's policies and reading user details.
 */
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOffice365SkypeUserTransaction
    {
        /// <summary>
        /// Get and Update take the same settings dto, and both answer with a StatusDto rather than
        /// a settings dto.
        /// </summary>
        StatusDto GetUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsDto userAudioVideoSettingsDto);

        StatusDto UpdateUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsDto userAudioVideoSettingsDto);

        /// <summary>
        /// Every policy assignment here takes a SkypeOnlineUserPolicyDto, the same type
        /// GetSkypeOnlineUserPolicies takes to list them.
        /// </summary>
        StatusDto AssignVoicePolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        StatusDto AssignDialPlanPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        StatusDto AssignConferencingPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        StatusDto AssignExternalAccessPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        StatusDto AssignArchivingPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        StatusDto AssignLocationPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        StatusDto AssignClientPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        StatusDto AssignMobilityPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto);

        SkypeOnlineUserPoliciesListDto GetSkypeOnlineUserPolicies(SkypeOnlineUserPolicyDto userPolicy);

        /// <summary>
        /// Unlike the other calls, this one takes an O365UserDto.
        /// </summary>
        SkypeOnlineUserDetailsDto GetSkypeUserDetials(O365UserDto user);
    }
}
