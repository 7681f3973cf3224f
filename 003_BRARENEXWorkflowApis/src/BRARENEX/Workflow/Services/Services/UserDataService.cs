using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Services.Interfaces;

namespace BRARENEX.Workflow.Services.Services
{
    /// <summary>
    /// The panel's users as the back end hands them on: the user's row with its group (role).
    /// </summary>
    public class UserDataService
    {
        #region Fields

        private readonly UserDal _userDal;
        private readonly UserGroupDal _userGroupDal;
        private readonly UserGroupPermissionDal _userGroupPermissionDal;
        private readonly IUowProvider _uowProvider;

        #endregion

        #region Constructor

        public UserDataService(UserDal userDal, UserGroupDal userGroupDal, UserGroupPermissionDal userGroupPermissionDal, IUowProvider uowProvider)
        {
            _userDal = userDal;
            _userGroupDal = userGroupDal;
            _userGroupPermissionDal = userGroupPermissionDal;
            _uowProvider = uowProvider;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The user with this id (not deleted) with its role's names; IsHost when the role is the host's (role 1);
        /// null when there is no such user.
        /// </summary>
        public UserDto UserGetById(int userId)
        {
            using (var scope = _uowProvider.CreateUnitOfWork())
            {
                var user = _userDal.GetById(userId);
                if (user == null)
                {
                    return null;
                }

                var role = _userGroupDal.GetById(user.RoleId);
                return new UserDto
                {
                    UserId = user.UserId,
                    OwnerId = user.OwnerId,
                    UserName = user.UserName,
                    EmailAddress = user.EmailAddress,
                    FullName = user.FullName,
                    RoleId = user.RoleId,
                    RoleName = role?.DisplayName,
                    UserRoleSystemName = role?.SystemName,
                    IsHost = user.RoleId == HostRoleId,
                    IsSubadmin = user.IsSubadmin,
                    IsDisabled = user.IsDisabled.GetValueOrDefault()
                };
            }
        }

        #endregion

        #region Constants

        /// <summary>
        /// The host's role (UserRoleEnum.Host in the panel).
        /// </summary>
        private const int HostRoleId = 1;

        #endregion
    }
}
