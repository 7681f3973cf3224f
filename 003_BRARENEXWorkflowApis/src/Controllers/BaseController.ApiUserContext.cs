using System.Net.Http;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The caller as the public folder routes see it: the account its organizations hang under (OrganizationId; the
    /// organizations of GetHierarchyOrganizationsIds) and its user id. A caller is bound to no organization of its own,
    /// so OrganizationId is no organization's id: 0 for the host, the user id negated for any other caller (the
    /// hierarchy takes the account in either sign); each organization a route names is looked up in the hierarchy.
    /// </summary>
    public class ApiUserContextDto
    {
        public int OrganizationId { get; set; }
        public int ApiUserId { get; set; }
    }

    public partial class BaseController
    {
        protected ApiUserContextDto GetApiUserContext()
        {
            return new ApiUserContextDto { OrganizationId = IsHost ? 0 : -ApiUserId, ApiUserId = ApiUserId };
        }

        /// <summary>
        /// Logs what the caller did (method) to an object (its type and id) with what it sent.
        /// </summary>
        protected void RecordUserActivity(int objectId, object input, string resourceType, string method)
        {
            LogHelper.LogInformation(string.Concat(ApiUserName, " ", method, " ", resourceType, " ", objectId), null, HCJsonSerialize.SerializeObject(input));
        }

        protected void RecordUserActivity(object input, int objectId, string resourceType, string method)
        {
            RecordUserActivity(objectId, input, resourceType, method);
        }

        protected void RecordUserActivity(ExchangePublicFolderDto folder, string resourceType, string method)
        {
            RecordUserActivity(folder.PublicFolderId, folder, resourceType, method);
        }
    }
}
