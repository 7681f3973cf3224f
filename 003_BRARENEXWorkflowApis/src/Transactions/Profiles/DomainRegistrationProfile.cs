/*
 * Defines the AutoMapper maps between the TLD, TLD price and registered-domain rows and their
 * dtos, both ways for TLDs. It also wraps a plain list of TLD rows into a dto that carries a
 * count. Each map passes MemberList.None, so configuration validation does not report destination
 * members left unmapped.
 */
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
            // Entity to dto and dto to entity are declared as two separate maps rather than with
            // ReverseMap.
            CreateMap<DomainTLDs, DomainTLDDto>(MemberList.None);
            CreateMap<DomainTLDDto, DomainTLDs>(MemberList.None);
            CreateMap<DomainTLDPrices, DomainTLDPriceDto>(MemberList.None);
            // The list itself feeds DomainTLDs and its Count feeds TotalRecords, so three rows
            // give TotalRecords 3; no paging happens here.
            CreateMap<List<DomainTLDs>, DomainTLDsDto>(MemberList.None)
                .ForMember(d => d.DomainTLDs, o => o.MapFrom(s => s))
                .ForMember(d => d.TotalRecords, o => o.MapFrom(s => s.Count));
            // DomainName joins the two levels with a dot, so "example" and "com" give
            // "example.com". A missing TldId becomes 0, and missing dates become null rather than
            // a formatted "yyyy-MM-dd" string.
            CreateMap<RegisteredDomains, Models.DomainRegistration.RegisteredDomainDto>(MemberList.None)
                .ForMember(d => d.RegistrationId, o => o.MapFrom(s => s.RegisteredDomainId))
                .ForMember(d => d.DomainName, o => o.MapFrom(s => s.SecondLevelDomain + "." + s.TopLevelDomain))
                .ForMember(d => d.TLDId, o => o.MapFrom(s => s.TldId ?? 0))
                .ForMember(d => d.RegistrationDate, o => o.MapFrom(s => s.RegistrationDate.HasValue ? s.RegistrationDate.Value.ToString("yyyy-MM-dd") : null))
                .ForMember(d => d.ExpirationDate, o => o.MapFrom(s => s.ExpirationDate.HasValue ? s.ExpirationDate.Value.ToString("yyyy-MM-dd") : null))
                .ForMember(d => d.PNameServer, o => o.MapFrom(s => s.NameServer1))
                .ForMember(d => d.SNameServer, o => o.MapFrom(s => s.NameServer2));
            // This lighter dto keeps RegisterDate as a DateTime, so a missing RegistrationDate
            // becomes DateTime.MinValue. Only the members listed here are renamed; any others map
            // by matching names.
            CreateMap<RegisteredDomains, Models.DomainRegistration.DomainDto>(MemberList.None)
                .ForMember(d => d.RegistrationId, o => o.MapFrom(s => s.RegisteredDomainId))
                .ForMember(d => d.DomainName, o => o.MapFrom(s => s.SecondLevelDomain + "." + s.TopLevelDomain))
                .ForMember(d => d.RegisterDate, o => o.MapFrom(s => s.RegistrationDate ?? System.DateTime.MinValue))
                .ForMember(d => d.PNameServer, o => o.MapFrom(s => s.NameServer1))
                .ForMember(d => d.SNameServer, o => o.MapFrom(s => s.NameServer2));
        }
    }
}
