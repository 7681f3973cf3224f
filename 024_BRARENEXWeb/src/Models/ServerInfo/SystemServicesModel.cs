/*
 * Holds a list of SystemServiceModel entries on a PaginationModel, and the list stays null until
 * assigned.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ServerInfo
{
    public class SystemServicesModel : PaginationModel
    {
        public SystemServicesModel()
        {

        }

        public IList<SystemServiceModel> SystemServices { get; set; }
    }
}
