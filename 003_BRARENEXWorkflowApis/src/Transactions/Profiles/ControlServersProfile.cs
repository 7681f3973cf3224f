using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ControlServers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the control servers and the searches of their configured operations.
    /// </summary>
    public class ControlServersProfile : Profile
    {
        public ControlServersProfile()
        {
            // the account's password is not given back
            CreateMap<ControlServers, ControlServerDto>()
                .ForMember(d => d.Password, o => o.Ignore());
            CreateMap<ControlServerDto, ControlServers>()
                .ForMember(d => d.ControlServerId, o => o.Ignore());
            CreateMap<ControlServerUpdateDto, ControlServers>()
                .ForMember(d => d.ControlServerId, o => o.Ignore());
            CreateMap<ControlServerDto, ControlServerUpdateDto>();
            // an update's outcome, answered as the control server's; a control server maps as itself
            CreateMap<StatusDto, ControlServerDto>();
            CreateMap<ControlServerDto, ControlServerDto>();
            CreateMap<ControlServersConfiguredOperationSearchDto, ControlServersConfiguredOperationsDto>();
            CreateMap<ControlServers2ProvisioningServerSearchDto, ControlServersConfiguredOperationsDto>();
        }
    }
}
