using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for mail server maps: the public folder transaction's workflow resources
    /// to the DTOs it hands on.
    /// </summary>
    public class ExchangeProfile : Profile
    {
        public ExchangeProfile()
        {
            CreateMap<ExchangePublicFolderTransaction.Resource, ExchangePublicFolderTransaction.ResourceDto>();

            // a distribution list of the directory as the list routes answer it, and a page of them
            CreateMap<ActiveDirectoryExchangeDistributionListDto, ExchangeDistributionListDto>()
                .ForMember(d => d.DisplayName, o => o.MapFrom(s => s.ListName))
                .ForMember(d => d.EmailAddress, o => o.MapFrom(s => s.PrimaryEmailAddress))
                .ForMember(d => d.DirectoryServiceIdentifier, o => o.MapFrom(s => s.DistinguishedName))
                .ForMember(d => d.ListAdmin, o => o.MapFrom(s => s.ManagedBy))
                .ForMember(d => d.IsSuccess, o => o.MapFrom(s => true));
            CreateMap<System.Collections.Generic.List<ActiveDirectoryExchangeDistributionListDto>, ExchangeDistributionListsDto>()
                .ForMember(d => d.DistributionList, o => o.MapFrom(s => s))
                .ForMember(d => d.Meta, o => o.Ignore())
                .ForMember(d => d.TotalRecords, o => o.Ignore())
                .ForMember(d => d.IsSuccess, o => o.MapFrom(s => true));
        }
    }
}
