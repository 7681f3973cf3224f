using AutoMapper;
using BRARENEX.Common.Extentions;
using BRARENEX.Workflow.Apis.Models.Reference;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Workflow.Apis.Models.Azure;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class CloudVirtualizationProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration. It registers no
        /// maps.
        /// </summary>
        protected override void Configure()
        {
            
        }
    }
}
