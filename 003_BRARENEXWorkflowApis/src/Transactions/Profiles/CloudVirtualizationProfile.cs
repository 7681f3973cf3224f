/*
 * Registers no maps: the constructor is empty, so adding this profile to AutoMapper changes
 * nothing.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class CloudVirtualizationProfile : Profile
    {
        public CloudVirtualizationProfile()
        {
            
        }
    }
}
