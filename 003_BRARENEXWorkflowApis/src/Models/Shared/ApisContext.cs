/*
 * Exposes the caller's identity and role flags as static read-only properties, each returning a
 * fixed value rather than reading any request state.
 */
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public static class ApisContext
    {
        public static bool IsSubadmin => true;

        public static bool IsHost => true;

        public static int UserId => 0;

        public static int UserRoleId => 0;

        public static int OwnerRoleId => 0;

        public static string UserName => null;

        public static int OwnerId => 0;

        /// <summary>
        /// Chooses the owner's id for a subadmin, else the user's own id; with IsSubadmin true,
        /// this yields OwnerId, which is 0.
        /// </summary>
        public static int ConditionalApiUserId => IsSubadmin ? OwnerId : UserId;

        private static Models.User.UserDto GetCurrentUser()
        {
            return null;
        }
    }
}
