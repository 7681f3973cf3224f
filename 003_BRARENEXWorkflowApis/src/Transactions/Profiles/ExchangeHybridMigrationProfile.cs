using AutoMapper;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.WebServer;


namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class ExchangeHybridMigrationProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration. It currently
        /// registers no type maps.
        /// </summary>
        public ExchangeHybridMigrationProfile()
        {

        }
    }
}
