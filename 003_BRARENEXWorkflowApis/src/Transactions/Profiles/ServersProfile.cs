using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Roles;
using BRARENEX.Workflow.Apis.Models.ServerInfo;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the servers, roles and bindings ServersTransaction stores and reads,
    /// and for the summaries a server's server-info agent answers.
    /// </summary>
    public class ServersProfile : Profile
    {
        public ServersProfile()
        {
            // the entity keeps the system name as Name
            CreateMap<Servers, ServerDto>()
                .ForMember(d => d.SystemName, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.Bindings, o => o.Ignore());
            CreateMap<ServerDto, Servers>()
                .ForMember(d => d.Name, o => o.MapFrom(s => s.SystemName))
                .ForMember(d => d.ServerId, o => o.Ignore())
                .ForMember(d => d.CreatedBy, o => o.Ignore());
            CreateMap<ServerBindings, ServerBindingDto>();
            CreateMap<Roles, RoleDto>();
            CreateMap<ServerRoles, ServerRoleDto>();

            CreateMap<RamSummaryPDto, RamSummaryDto>();
            CreateMap<SystemSummaryPDto, SystemSummaryDto>();
            CreateMap<DiskPDto, DiskDto>();
            CreateMap<SystemPDto, SystemDto>()
                .ForMember(d => d.DiskList, o => o.Ignore());
            CreateMap<ServerInfoDto, ServerInfoPDto>();
            CreateMap<ServerInfoPDto, ServerInfoDto>();
            CreateMap<SystemServicePDto, SystemServiceDto>();
            CreateMap<RbxServerSummaryPDto, RbxServerSummaryDto>();
        }
    }
}
