using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for web maps; Configure registers none, so a map for these types must be
    /// added here before it is requested.
    /// </summary>
    public class WebProfile : Profile
    {
        public WebProfile()
        {
           
        }
    }
}
