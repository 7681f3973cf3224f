using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile of the office365/mailboxes routes (the To extension): a mailbox as its details, its general
    /// properties and its ActiveSync, and the search copied.
    /// </summary>
    public class Office365MailboxProfile : Profile
    {
        public Office365MailboxProfile()
        {
            CreateMap<Office365UserDetailsDto, Office365UserDetailsDto>();
            CreateMap<Office365UserDetailsDto, UpdateUserGeneralPropertiesDto>();
            CreateMap<Office365UserDetailsDto, MailboxASyncDto>();
            CreateMap<ExgMailboxSearchDto, ExgMailboxSearchDto>();
        }
    }
}
