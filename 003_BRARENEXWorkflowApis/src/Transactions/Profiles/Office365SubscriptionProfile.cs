using System.Collections.Generic;
using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the Office 365 subscriptions that O365SubscriptionTransaction reads (a list of
    /// them is the list's Subscriptions and its TotalRecords).
    /// </summary>
    public class Office365SubscriptionProfile : Profile
    {
        public Office365SubscriptionProfile()
        {
            CreateMap<O365Subscription, SubscriptionDto>();
            CreateMap<List<O365Subscription>, SubscriptionListDto>()
                .ForMember(d => d.Subscriptions, o => o.MapFrom(s => s))
                .ForMember(d => d.TotalRecords, o => o.MapFrom(s => s.Count));
        }
    }
}
