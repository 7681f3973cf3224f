using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Web.Controllers
{
    public partial class BaseController
    {
        #region Signed-in user

        /// <summary>
        /// The signed-in user as the Exchange mailbox pages name it (WebSecurity): its id and name, and
        /// the rights the back end grants its role.
        /// </summary>
        protected SignedInUser WebSecurity => new SignedInUser(CurrentUser.UserId, CurrentUser.UserName, CurrentOrganizationId);

        /// <summary>
        /// The signed-in user with the organization the request is made for (LoginUser).
        /// </summary>
        protected SignedInUser LoginUser => WebSecurity;

        /// <summary>
        /// The signed-in user (from the session) and the organization the request names.
        /// </summary>
        protected class SignedInUser
        {
            public SignedInUser(int userId, string userName, int organizationId)
            {
                UserId = userId;
                UserName = userName;
                OrganizationId = organizationId;
            }

            public int UserId { get; }

            public string UserName { get; }

            public int OrganizationId { get; }

            public int CurrentUserId => UserId;

            public string CurrentUserName => UserName;

            /// <summary>
            /// The rights of the user's role in the organization; Contains asks the back end whether the
            /// role permits the right.
            /// </summary>
            public RoleRights GetCustomRoles(int organizationId)
            {
                return new RoleRights();
            }
        }

        /// <summary>
        /// The rights of the signed-in user's role, asked of the back end one by one.
        /// </summary>
        protected class RoleRights
        {
            private readonly PermissionsServiceClient _permissionsServiceClient = new PermissionsServiceClient();

            public bool Contains(string right)
            {
                return _permissionsServiceClient.CheckPermissions(right);
            }
        }

        #endregion

        #region Random numbers

        private static readonly System.Random _random = new System.Random();

        /// <summary>
        /// A random number of the given count of digits (as text, leading zeros kept).
        /// </summary>
        protected string RandomNumber(int digits)
        {
            var number = new System.Text.StringBuilder(digits);
            lock (_random)
            {
                for (var i = 0; i < digits; i++)
                {
                    number.Append(_random.Next(10));
                }
            }

            return number.ToString();
        }

        #endregion
    }
}
