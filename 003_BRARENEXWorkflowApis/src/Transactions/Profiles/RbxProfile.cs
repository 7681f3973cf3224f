using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Servers;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the backup settings, their job logs and the servers the Rbx
    /// commands reach.
    /// </summary>
    public class RbxProfile : Profile
    {
        public RbxProfile()
        {
            CreateMap<RbxSettingsDto, RbxSettings>()
                .ForMember(d => d.Id, o => o.Ignore())
                .ForMember(d => d.ManagedServerId, o => o.Ignore())
                .ForMember(d => d.SessionName, o => o.Ignore());
            CreateMap<RbxSettings, RbxSetting>();
            CreateMap<RbxSettings, RbxSettingEx>();
            CreateMap<RbxSetting, RbxSettingsDto>();
            CreateMap<RbxJobLog, RbxLogs>();
            CreateMap<Servers, ServerExDto>()
                .ForMember(d => d.SystemName, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.Bindings, o => o.Ignore());
        }
    }
}
