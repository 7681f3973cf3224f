using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for user maps.
    /// </summary>
    public class UserProfile : Profile
    {
        public UserProfile()
        {
            CreateMap<BRARENEX.DAL.Entities.UserRole, Models.User.UserRoleDto>();
        }
    }
}
