using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.MS_SQL;
using BRARENEX.Common.Provisioning.Dtos.Web;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.AdminCenter;
using BRARENEX.Workflow.Apis.Models.Users;
using BRARENEX.Workflow.Apis.Models.Web;
using BRARENEX.Workflow.Apis.Models.WebSettings;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for web maps; Configure registers none, so a map for these types must be
    /// added here before it is requested.
    /// </summary>
    public class WebProfile : Profile
    {
        protected override void Configure()
        {
           
        }
    }
}
