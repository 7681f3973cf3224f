using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Commands.Office365;
using BRARENEX.Workflow.Apis.Commands.Office365Skype;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Every operation here follows one pattern: wrap the input in a command together with the
    /// shared PsSettings, post it through the authenticated endpoint, and return the typed result.
    /// A new policy type only needs a command class and one method shaped like these.
    /// </summary>
    public class Office365SkypeUserTransaction : TransactionBase, IOffice365SkypeUserTransaction
    {

        /// <summary>
        /// License and Endpoints are settable properties, so a container can inject them. No method
        /// shown here reads them.
        /// </summary>
        public ILicenseTransaction License { get; set; }
        public IEndpointsTransaction Endpoints { get; set; }

        /// <summary>
        /// Get Skype Online User Details
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public SkypeOnlineUserDetailsDto GetSkypeUserDetials(Models.Office365.O365UserDto user)
        {
            // .Result blocks the calling thread until the post finishes, so these methods are
            // synchronous to their callers. On a failed task it throws an AggregateException
            // instead of the inner exception.
            return base.AuthEndpoint.Post(new GetSkypeUserDetialsCommand(base.PsSettings, user)).Result;
        }
        /// <summary>
        /// Get Skype Online User Audio Video Settings
        /// </summary>
        /// <param name="userAudioVideoSettingsDto"></param>
        /// <returns></returns>
        public StatusDto GetUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsDto userAudioVideoSettingsDto)
        {
            // This only reads the audio/video settings. The same DTO type is sent to
            // UpdateUserAudioVideoStatus to change them, so callers can pass back what they
            // received after editing it.
            return base.AuthEndpoint.Post(new GetUserAudioVideoStatusCommand(base.PsSettings, userAudioVideoSettingsDto)).Result;
        }
        /// <summary>
        /// Update Skype Online User AudioVideo Settings
        /// </summary>
        /// <param name="userAudioVideoSettingsDto"></param>
        /// <returns></returns>
        public StatusDto UpdateUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsDto userAudioVideoSettingsDto)
        {
            return base.AuthEndpoint.Post(new UpdateUserAudioVideoStatusCommand(base.PsSettings, userAudioVideoSettingsDto)).Result;
        }
        /// <summary>
        /// Grant Skype Online User Voice Policy
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignVoicePolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // Each Assign method sends the whole SkypeOnlineUserPolicyDto to its own command.
            // Which policy is granted depends on the command class, not on the DTO, so the same
            // DTO instance can be reused across these calls.
            return base.AuthEndpoint.Post(new AssignVoicePolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }
        /// <summary>
        /// Grant Skype Online User Dial Plan Policy
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignDialPlanPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            return base.AuthEndpoint.Post(new AssignDialPlanPolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }
        /// <summary>
        /// Grant Skype Online User Conferencing
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignConferencingPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            return base.AuthEndpoint.Post(new AssignConferencingPolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }
        /// <summary>
        /// Grant Skype Online User External Access Policy
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignExternalAccessPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            return base.AuthEndpoint.Post(new AssignExternalAccessPolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }

        /// <summary>
        /// Grant Skype Online User Archiving Policy
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignArchivingPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            return base.AuthEndpoint.Post(new AssignArchivingPolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }
        /// <summary>
        /// Grant Skype Online User Location Policy
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignLocationPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            return base.AuthEndpoint.Post(new AssignLocationPolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }
        /// <summary>
        /// Grant Skype Online User Client Policy
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignClientPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            return base.AuthEndpoint.Post(new AssignClientPolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }
        /// <summary>
        /// Grant Skype Online User Mobility Policy
        /// </summary>
        /// <param name="userPolicyDto"></param>
        /// <returns></returns>
        public StatusDto AssignMobilityPolicyToUser(SkypeOnlineUserPolicyDto userPolicyDto)
        {
            return base.AuthEndpoint.Post(new AssignMobilityPolicyToUserCommand(base.PsSettings, userPolicyDto)).Result;
        }

        /// <summary>
        /// This reads the policies assigned to the user and returns them as a list DTO. It takes
        /// the same DTO type as the Assign methods, so one instance can drive both the read and the
        /// grants.
        /// </summary>
        public SkypeOnlineUserPoliciesListDto GetSkypeOnlineUserPolicies(SkypeOnlineUserPolicyDto userPolicy)
        {
            return base.AuthEndpoint.Post(new GetSkypeOnlineUserPoliciesCommand(base.PsSettings, userPolicy)).Result;
        }

    }
}
