using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.MailDomain;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the mail domains and mailboxes that MailDomainTransaction stores and reads.
    /// </summary>
    public class MailDomainProfile : Profile
    {
        public MailDomainProfile()
        {
            CreateMap<MailDomainDto, MailDomain>().ReverseMap();
            CreateMap<MailBoxDto, MailBox>().ReverseMap();
        }
    }
}
