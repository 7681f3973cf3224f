using AutoMapper;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class DomainRegistrationProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration. It registers no
        /// maps, although many model namespaces are imported.
        /// </summary>
        public DomainRegistrationProfile()
        {
           
        }
    }
}
