using AutoMapper;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class O365DistributionListProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration: an organization's email domain as
        /// the domain lookups answer it to its row.
        /// </summary>
        public O365DistributionListProfile()
        {
            CreateMap<ExchangeDomainInfo, BRARENEX.DAL.Entities.ExchangeMailDomain>();
        }
    }
}
