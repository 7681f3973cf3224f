/*
 * View model extending StatusModel with a list of ServerWebsiteModel entries.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class ServerWebsitesModel : StatusModel
    {
        public IList<ServerWebsiteModel> ServerWebsitesList { get; set; }
    }
}
