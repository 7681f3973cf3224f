using AutoMapper;
using BRARENEX.DAL.Models;
using BRARENEX.Workflow.Apis.Models.Office365Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the Skype Online settings that Office365SkypeOrganizationTransaction stores and reads
    /// (the rows' OrgId is the DTOs' OrganizationId, a domain row's Domain their FederatedDomainName).
    /// </summary>
    public class Office365SkypeProfile : Profile
    {
        public Office365SkypeProfile()
        {
            CreateMap<OrganizationSkypeDetail, SkypeDetailsDto>().ForMember(d => d.OrganizationId, o => o.MapFrom(s => s.OrgId));
            CreateMap<OrganizationSkypeOnlinePolicyDetail, SkypeOnlinePolicyDetailsDto>().ForMember(d => d.OrganizationId, o => o.MapFrom(s => s.OrgId));
            CreateMap<SkypeOnlinePrivacySettings, SkypeOnlinePrivacyConfigDto>().ForMember(d => d.OrganizationId, o => o.MapFrom(s => s.OrgId));
            CreateMap<SkypeOnlineMeetingSetting, SkypeOnlineMeetingConfigDto>().ForMember(d => d.OrganizationId, o => o.MapFrom(s => s.OrgId))
                .ForMember(d => d.MeetingInvitationsText, o => o.MapFrom(s => s.MeetingInvitationsPartialInformationForAnonymous));
            CreateMap<SkypeOnlineNotificationSetting, SkypeOnlinePushNotificationConfigDto>().ForMember(d => d.OrganizationId, o => o.MapFrom(s => s.OrgId));
            CreateMap<SkypeOnlineFederatedDomainDto, SkypeOnlineAllowedDomain>().ForMember(d => d.OrgId, o => o.MapFrom(s => s.OrganizationId))
                .ForMember(d => d.Domain, o => o.MapFrom(s => s.FederatedDomainName));
            CreateMap<SkypeOnlineFederatedDomainDto, SkypeOnlineBlockedDomain>().ForMember(d => d.OrgId, o => o.MapFrom(s => s.OrganizationId))
                .ForMember(d => d.Domain, o => o.MapFrom(s => s.FederatedDomainName));
        }
    }
}
