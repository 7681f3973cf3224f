using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.MS_SQL;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.AdminCenter;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Models.Web;
using BRARENEX.Workflow.Apis.Models.WebSettings;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile holding the collaboration-platform user list maps.
    /// </summary>
    public class SharePointProfile : Profile
    {
        protected override void Configure()
        {
            // Users is never copied by this map; any user list on the destination has to be filled
            // by the caller after mapping.
            CreateMap<SharePointUserListPDto, SharePointUserListDto>()
                .ForMember(opts => opts.Users, o => { o.Ignore(); });
                

        }
    }
}
