using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for virtualization maps; Configure registers none, so a request for one
    /// finds no map here.
    /// </summary>
    public class VirtualizationProfile : Profile
    {
        public VirtualizationProfile()
        {
           
        }
    }
}
