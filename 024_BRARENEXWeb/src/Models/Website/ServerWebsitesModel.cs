/*
 * Pairs a status result with a list of server websites, which the empty constructor leaves null.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class ServerWebsitesModel : StatusModel
    {
        public ServerWebsitesModel()
        {
        }

        public IList<ServerWebsiteModel> ServerWebsitesList { get; set; }
    }
}
