using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.MS_SQL;
using BRARENEX.Common.Provisioning.Dtos.Virtualization;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.AdminCenter;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.Web;
using BRARENEX.Workflow.Apis.Models.WebSettings;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for virtualization maps; Configure registers none, so a request for one
    /// finds no map here.
    /// </summary>
    public class VirtualizationProfile : Profile
    {
        protected override void Configure()
        {
           
        }
    }
}
