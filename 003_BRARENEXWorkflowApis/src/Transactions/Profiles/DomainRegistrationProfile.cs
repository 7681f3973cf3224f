using AutoMapper;
using BRARENEX.Common.Extentions;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.UsersManager;
using BRARENEX.Workflow.Apis.Models.Azure;
using BRARENEX.Workflow.Apis.Models.Domain;
using BRARENEX.Workflow.Apis.Models.Profile;
using BRARENEX.Workflow.Apis.Models.Reference;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Websites;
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
        protected override void Configure()
        {
           
        }
    }
}
