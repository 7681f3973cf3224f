using System.Collections.Generic;
using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class DomainRegistrationProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration: the TLDs and their
        /// prices.
        /// </summary>
        public DomainRegistrationProfile()
        {
            CreateMap<DomainTLDs, DomainTLDDto>(MemberList.None);
            CreateMap<DomainTLDDto, DomainTLDs>(MemberList.None);
            CreateMap<DomainTLDPrices, DomainTLDPriceDto>(MemberList.None);
            CreateMap<List<DomainTLDs>, DomainTLDsDto>(MemberList.None)
                .ForMember(d => d.DomainTLDs, o => o.MapFrom(s => s))
                .ForMember(d => d.TotalRecords, o => o.MapFrom(s => s.Count));
        }
    }
}
