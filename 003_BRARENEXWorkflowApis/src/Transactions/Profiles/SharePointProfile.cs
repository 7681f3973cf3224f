/*
 * Maps the SharePoint agent's user list answer onto the workflow's user list DTO by matching
 * member names.
 */
using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class SharePointProfile : Profile
    {
        public SharePointProfile()
        {
            // SPUsers is skipped and keeps whatever the destination already holds.
            CreateMap<SharePointUserListPDto, SharePointUserListDto>()
                .ForMember(opts => opts.SPUsers, o => { o.Ignore(); });
                

        }
    }
}
