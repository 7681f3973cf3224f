using System.Web;
namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The signed-in user as the controllers see him: read from the session values
    /// (<see cref="SessionObjects"/>) set at sign-in.
    /// </summary>
    public class UserContext
    {
        /// <summary>
        /// Id of the signed-in user.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Login name of the signed-in user.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Role id of the signed-in user (see <see cref="UserRoleEnum"/>).
        /// </summary>
        public int RoleId { get; set; }

        /// <summary>
        /// The registrar (its id) of the panel's own address, once a page found it (kept in the session).
        /// </summary>
        public int? UserRegistrarId { get; set; }

        /// <summary>
        /// The owner whose payment gateway settings the signed-in user works on: the user's own.
        /// </summary>
        public int PgSettings { get { return UserId; } }

        internal const string UserRegistrarIdPropertyName = "UserRegistrarId";

        /// <summary>
        /// The signed-in user's values from the session.
        /// </summary>
        public static UserContext FromSession()
        {
            return new UserContext
            {
                UserId = SessionObjects.LoginedUserId,
                UserName = SessionObjects.UserName,
                RoleId = SessionObjects.UserRoleId,
                UserRegistrarId = HttpContext.Current?.Session?[UserRegistrarIdPropertyName] as int?
            };
        }
    }
}
