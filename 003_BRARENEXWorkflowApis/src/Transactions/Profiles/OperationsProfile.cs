using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.NatIpAddress;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the operations' rows and their DTOs: the NAT mappings.
    /// </summary>
    public class OperationsProfile : Profile
    {
        public OperationsProfile()
        {
            CreateMap<NatIpAddressDto, NatIpAddress>();
            CreateMap<NatIpAddress, NatIpAddressDto>();
        }
    }
}
