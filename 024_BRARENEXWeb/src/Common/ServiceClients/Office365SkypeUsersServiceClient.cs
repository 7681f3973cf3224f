using System.Net.Http;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Same member names and signatures as the SharePoint users client and uses the same user
    /// models; every member returns null.
    /// </summary>
    public class Office365SkypeUsersServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets the user detail.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        public SharePointUserModel GetUserDetail(int userId, int siteId)
        {
            return null;
        }


        public SharePointUsersModel GetAllUsers(SharePointUsersSearchModel searchModel)
        {
            return null;
        }

        /// <summary>
        /// Adds the user.
        /// </summary>
        /// <param name="inputModel">The input model.</param>
        public SharePointUserModel AddUser(Office365SharePointUserModel inputModel)
        {
            // Returns null, so no created user model is handed back to the caller.
            return null;
        }

        /// <summary>
        /// Deletes the user.
        /// </summary>
        /// <param name="spUserId">The user identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        public StatusModel DeleteSharePointUser(int spUserId, int siteId)
        {
            // Null status gives the caller no success or failure signal for the delete.
            return null;
        }
    }
}
