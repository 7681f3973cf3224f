/*
 * Wraps a list of PanelPermissionModel entries in a type derived from PaginationModel.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.PermissionCategory
{
    public class PanelPermissionsModel : PaginationModel
    {
        public List<PanelPermissionModel> Permissions { get; set; }
    
    }
}
