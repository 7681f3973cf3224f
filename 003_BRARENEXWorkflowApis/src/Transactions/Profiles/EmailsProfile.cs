using AutoMapper;
using BRARENEX.DAL;
using EmailDeliverySettings = BRARENEX.DAL.Entities.EmailDeliverySettings;
using BRARENEX.Workflow.Apis.Models.Emails;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the sent-mail log (EmailsTransaction): an email's sent flag and date
    /// are the DTO's EmailStatus and SentDate; its type name, sender and further recipients are
    /// filled by the transaction.
    /// </summary>
    public class EmailsProfile : Profile
    {
        public EmailsProfile()
        {
            CreateMap<EmailDto, Email>()
                .ForMember(d => d.Sent, o => o.MapFrom(s => s.EmailStatus))
                .ForMember(d => d.DateSent, o => o.MapFrom(s => s.EmailStatus ? s.SentDate : (System.DateTime?)null));

            CreateMap<Email, EmailDto>()
                .ForMember(d => d.EmailStatus, o => o.MapFrom(s => s.Sent))
                .ForMember(d => d.SentDate, o => o.MapFrom(s => s.DateSent ?? default(System.DateTime)))
                .ForMember(d => d.EmailType, o => o.Ignore())
                .ForMember(d => d.AdditionalEmailUserIds, o => o.Ignore())
                .ForMember(d => d.AdditionalEmailsToAddresses, o => o.Ignore())
                .ForMember(d => d.DeletedAdditionalEmailUserIds, o => o.Ignore())
                .ForMember(d => d.DeletedAdditionalEmailsToAddresses, o => o.Ignore());

            CreateMap<EmailDeliverySettings, EmailDeliverySettingsDto>();
        }
    }
}
