using System;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Commands.Office365;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Commands.Office365Skype
{
    /// <summary>
    /// A Skype Online command on one user of an Office 365 organization's tenant, sent through the Office 365
    /// endpoint of the organization's role.
    /// </summary>
    public abstract class SkypeOnlineUserCommand<TResult> : Office365Command<TResult>
    {
        protected SkypeOnlineUserCommand(PsSettings settings) : base(settings)
        {
        }

        /// <summary>
        /// The user principal name Office 365 knows the kept Office 365 user by.
        /// </summary>
        protected static string UserPrincipalName(int o365UserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<O365User>().GetById(o365UserId)?.UserPrincipalName;
            }
        }

        protected T Tenant<T>(int organizationId, Func<IOffice365Endpoint, Office365CspSettingsPDto, string, T> call)
        {
            return Settings.Endpoints.Office365Tenant(organizationId, call);
        }

        /// <summary>
        /// Done, or refused with the agent's message.
        /// </summary>
        protected static StatusDto Status(StatusPDto status)
        {
            return status != null && status.IsSucceed
                ? new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully }
                : new StatusDto { IsSuccess = false, Message = status?.StatusMessage ?? Messages.Failure };
        }
    }

    /// <summary>
    /// The user's Skype Online details: SIP address, audio and video, the policies granted (Get-CsOnlineUser).
    /// </summary>
    public class GetSkypeUserDetialsCommand : SkypeOnlineUserCommand<SkypeOnlineUserDetailsDto>
    {
        private readonly O365UserDto _user;

        public GetSkypeUserDetialsCommand(PsSettings settings, O365UserDto user) : base(settings)
        {
            _user = user;
        }

        public override SkypeOnlineUserDetailsDto Execute()
        {
            var details = Tenant(_user.OrganizationId, (endpoint, settings, customerId) => endpoint.GetSkypeUserDetails(new SkypeOnlineUserPDto
            {
                Settings = settings, CustomerId = customerId, UserPrincipalName = _user.EmailAddress
            }));
            return new SkypeOnlineUserDetailsDto
            {
                IsSuccess = true,
                UserId = _user.O365UserId,
                UserName = _user.UserName,
                OrganizationId = _user.OrganizationId,
                OrganizationName = _user.OrganizationName,
                FirstName = _user.FirstName,
                LastName = _user.LastName,
                UserPrincipalName = details.UserPrincipalName,
                SipAddress = details.SipAddress,
                AudioVideoDisabled = details.AudioVideoDisabled,
                VoicePolicy = details.VoicePolicy,
                DialPlan = details.DialPlan,
                ConferencingPolicy = details.ConferencingPolicy,
                ExternalAccessPolicy = details.ExternalAccessPolicy,
                ArchivingPolicy = details.ArchivingPolicy,
                LocationPolicy = details.LocationPolicy,
                ClientPolicy = details.ClientPolicy,
                MobilityPolicy = details.MobilityPolicy
            };
        }
    }

    /// <summary>
    /// Whether the user's audio and video are disabled; answers the settings given with it.
    /// </summary>
    public class GetUserAudioVideoStatusCommand : SkypeOnlineUserCommand<StatusDto>
    {
        private readonly SkypeOnlineUserAudioVideoSettingsDto _settings;

        public GetUserAudioVideoStatusCommand(PsSettings settings, SkypeOnlineUserAudioVideoSettingsDto audioVideoSettings) : base(settings)
        {
            _settings = audioVideoSettings;
        }

        public override StatusDto Execute()
        {
            var status = Tenant(_settings.OrganizationId, (endpoint, settings, customerId) => endpoint.GetUserAudioVideoStatus(new SkypeOnlineUserAudioVideoSettingsPDto
            {
                Settings = settings, CustomerId = customerId, UserPrincipalName = UserPrincipalName(_settings.UserId)
            }));
            _settings.AudioVideoDisabled = status.AudioVideoDisabled;
            _settings.IsSuccess = true;
            return _settings;
        }
    }

    /// <summary>
    /// Disables or enables the user's audio and video (Set-CsUser -AudioVideoDisabled).
    /// </summary>
    public class UpdateUserAudioVideoStatusCommand : SkypeOnlineUserCommand<StatusDto>
    {
        private readonly SkypeOnlineUserAudioVideoSettingsDto _settings;

        public UpdateUserAudioVideoStatusCommand(PsSettings settings, SkypeOnlineUserAudioVideoSettingsDto audioVideoSettings) : base(settings)
        {
            _settings = audioVideoSettings;
        }

        public override StatusDto Execute()
        {
            return Status(Tenant(_settings.OrganizationId, (endpoint, settings, customerId) => endpoint.UpdateUserAudioVideoStatus(new SkypeOnlineUserAudioVideoSettingsPDto
            {
                Settings = settings, CustomerId = customerId, UserPrincipalName = UserPrincipalName(_settings.UserId),
                AudioVideoDisabled = _settings.AudioVideoDisabled
            })));
        }
    }

    /// <summary>
    /// Grants the user a policy of one kind; the kind is the command's.
    /// </summary>
    public abstract class AssignPolicyToUserCommand : SkypeOnlineUserCommand<StatusDto>
    {
        private readonly SkypeOnlineUserPolicyDto _policy;

        protected AssignPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings)
        {
            _policy = policy;
        }

        protected abstract StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy);

        public override StatusDto Execute()
        {
            return Status(Tenant(_policy.OrganizationId, (endpoint, settings, customerId) => Assign(endpoint, new SkypeOnlineUserPolicyPDto
            {
                Settings = settings, CustomerId = customerId, UserPrincipalName = UserPrincipalName(_policy.UserId), PolicyName = _policy.PolicyName
            })));
        }
    }

    /// <summary>
    /// Grants the user the Voice policy named (Grant-CsVoicePolicy).
    /// </summary>
    public class AssignVoicePolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignVoicePolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignVoicePolicyToUser(policy);
    }

    /// <summary>
    /// Grants the user the DialPlan policy named (Grant-CsDialPlanPolicy).
    /// </summary>
    public class AssignDialPlanPolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignDialPlanPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignDialPlanPolicyToUser(policy);
    }

    /// <summary>
    /// Grants the user the Conferencing policy named (Grant-CsConferencingPolicy).
    /// </summary>
    public class AssignConferencingPolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignConferencingPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignConferencingPolicyToUser(policy);
    }

    /// <summary>
    /// Grants the user the ExternalAccess policy named (Grant-CsExternalAccessPolicy).
    /// </summary>
    public class AssignExternalAccessPolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignExternalAccessPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignExternalAccessPolicyToUser(policy);
    }

    /// <summary>
    /// Grants the user the Archiving policy named (Grant-CsArchivingPolicy).
    /// </summary>
    public class AssignArchivingPolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignArchivingPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignArchivingPolicyToUser(policy);
    }

    /// <summary>
    /// Grants the user the Location policy named (Grant-CsLocationPolicy).
    /// </summary>
    public class AssignLocationPolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignLocationPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignLocationPolicyToUser(policy);
    }

    /// <summary>
    /// Grants the user the Client policy named (Grant-CsClientPolicy).
    /// </summary>
    public class AssignClientPolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignClientPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignClientPolicyToUser(policy);
    }

    /// <summary>
    /// Grants the user the Mobility policy named (Grant-CsMobilityPolicy).
    /// </summary>
    public class AssignMobilityPolicyToUserCommand : AssignPolicyToUserCommand
    {
        public AssignMobilityPolicyToUserCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings, policy) { }

        protected override StatusPDto Assign(IOffice365Endpoint endpoint, SkypeOnlineUserPolicyPDto policy) => endpoint.AssignMobilityPolicyToUser(policy);
    }

    /// <summary>
    /// The policies of each kind the tenant offers the user.
    /// </summary>
    public class GetSkypeOnlineUserPoliciesCommand : SkypeOnlineUserCommand<SkypeOnlineUserPoliciesListDto>
    {
        private readonly SkypeOnlineUserPolicyDto _policy;

        public GetSkypeOnlineUserPoliciesCommand(PsSettings settings, SkypeOnlineUserPolicyDto policy) : base(settings)
        {
            _policy = policy;
        }

        public override SkypeOnlineUserPoliciesListDto Execute()
        {
            var userPrincipalName = UserPrincipalName(_policy.UserId);
            var policies = Tenant(_policy.OrganizationId, (endpoint, settings, customerId) => endpoint.GetSkypeOnlineUserPolicies(new SkypeOnlineUserPolicyPDto
            {
                Settings = settings, CustomerId = customerId, UserPrincipalName = userPrincipalName
            }));
            return new SkypeOnlineUserPoliciesListDto
            {
                IsSuccess = true,
                O365UserName = userPrincipalName,
                VoicePolicies = Policies(policies?.VoicePolicies),
                DialPlanPolicies = Policies(policies?.DialPlanPolicies),
                ConferencingPolicies = Policies(policies?.ConferencingPolicies),
                ExternalAccessPolicies = Policies(policies?.ExternalAccessPolicies),
                ArchivingPolicies = Policies(policies?.ArchivingPolicies),
                LocationPolicies = Policies(policies?.LocationPolicies),
                ClientPolicies = Policies(policies?.ClientPolicies),
                MobilityPolicies = Policies(policies?.MobilityPolicies),
            };
        }

        private static SkypeOnlinePolicyListDto Policies(SkypeOnlinePolicyListPDto policies)
        {
            return new SkypeOnlinePolicyListDto
            {
                Policies = (policies?.Policies ?? Enumerable.Empty<SkypeOnlinePolicyPDto>())
                    .Select(p => new SkypeOnlinePolicyDto { Name = p.Name, DisplayName = p.DisplayName, Description = p.Description }).ToList()
            };
        }
    }
}
