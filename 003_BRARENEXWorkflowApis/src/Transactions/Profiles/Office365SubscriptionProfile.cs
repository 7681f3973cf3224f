using System.Collections.Generic;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the Office 365 subscriptions that O365SubscriptionTransaction reads (a list of
    /// them is the list's Subscriptions and its TotalRecords) and sends to Office 365.
    /// </summary>
    public class Office365SubscriptionProfile : Profile
    {
        public Office365SubscriptionProfile()
        {
            CreateMap<O365Subscription, SubscriptionDto>();
            // an Office 365 organization with its subscriptions (the renewal notices project them)
            CreateMap<Organization, O365OrganizationDto>();
            CreateMap<SubscriptionDto, Office365SubscriptionPDto>();
            CreateMap<SubscriptionListDto, Office365SubscriptionPListDto>()
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Subscriptions));
            // a subscription Office 365 added, kept as an active one of its organization, added now
            CreateMap<Office365SubscriptionPDto, O365Subscription>()
                .ForMember(d => d.OrganizationId, o => o.MapFrom(s => s.OrgId))
                .ForMember(d => d.IsActive, o => o.MapFrom(s => true))
                .ForMember(d => d.DateAdded, o => o.MapFrom(s => System.DateTime.UtcNow));
            CreateMap<SubscriptionStatusDto, Office365SubscriptionStatusPDto>();
            CreateMap<List<O365Subscription>, SubscriptionListDto>()
                .ForMember(d => d.Subscriptions, o => o.MapFrom(s => s))
                .ForMember(d => d.TotalRecords, o => o.MapFrom(s => s.Count));
        }
    }
}
