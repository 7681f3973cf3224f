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
            CreateMap<Models.User.AddUserDto, BRARENEX.DAL.Entities.User>();
            CreateMap<BRARENEX.DAL.Entities.User, Models.User.UserDto>().ForMember(d => d.Password, o => o.Ignore());
            CreateMap<BRARENEX.DAL.Entities.User, Models.User.UserBillingDetailDto>().ForMember(d => d.Password, o => o.Ignore());
            CreateMap<BRARENEX.DAL.Entities.UserProfile, Models.User.UserProfileDto>();
            CreateMap<Models.User.UserProfileDto, BRARENEX.DAL.Entities.UserProfile>();
            CreateMap<BRARENEX.DAL.Entities.UserBillingProfile, Models.User.BillingProfileDto>();
            CreateMap<Models.User.BillingProfileDto, BRARENEX.DAL.Entities.UserBillingProfile>();
        }
    }
}
