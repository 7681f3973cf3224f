using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the Office 365 resource mailboxes that Office365ResourceMailboxTransaction keeps and reads
    /// (a row's quotas in GB are the DTO's quotas, its account name the DTO's system name).
    /// </summary>
    public class Office365ResourceMailboxProfile : Profile
    {
        public Office365ResourceMailboxProfile()
        {
            CreateMap<ExchangeMailbox, ExchangeResourceMailboxDto>()
                .ForMember(d => d.MailboxId, o => o.MapFrom(s => s.ExchangeMailboxId))
                .ForMember(d => d.SystemName, o => o.MapFrom(s => s.SamAccountName))
                .ForMember(d => d.PrimarySMTPAddress, o => o.MapFrom(s => s.PrimaryEmailAddress))
                .ForMember(d => d.WarningQuota, o => o.MapFrom(s => s.IssueWarningQuotaGb))
                .ForMember(d => d.ProhibitSendQuota, o => o.MapFrom(s => s.ProhibitSendQuotaGb))
                .ForMember(d => d.ProhibitSendReceiveQuota, o => o.MapFrom(s => s.ProhibitSendReceiveQuotaGb))
                .ForMember(d => d.OUCreation, o => o.MapFrom(s => s.OuCreationType))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.UserType))
                .ForMember(d => d.StatsList, o => o.Ignore());
            CreateMap<ExchangeMailboxStatistic, ExchangeMailboxStatsDto>();
            CreateMap<ExUserMailboxPolicy, ResourceMailboxPropertiesDto>();
        }
    }
}
