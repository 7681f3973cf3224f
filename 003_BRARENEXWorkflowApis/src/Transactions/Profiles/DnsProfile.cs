using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Dns;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the reseller name servers and DNS zones that DnsTransaction stores and reads.
    /// </summary>
    public class DnsProfile : Profile
    {
        public DnsProfile()
        {
            CreateMap<ResellerDnsDto, ResellerDns>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.ResellerDnsId))
                .ForMember(d => d.Ns1, o => o.MapFrom(s => s.PNameServer))
                .ForMember(d => d.Ns2, o => o.MapFrom(s => s.SNameServer))
                .ReverseMap();
            CreateMap<DnsZoneDto, DnsZone>().ReverseMap();
        }
    }
}
