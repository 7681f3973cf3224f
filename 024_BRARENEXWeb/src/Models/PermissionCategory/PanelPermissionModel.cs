/*
 * Holds one permission's name and whether it is permitted.
 */
using System;

namespace BRARENEX.Web.Models.PermissionCategory
{
    public class PanelPermissionModel
    {
        public String PermissionName { get; set; }
        public bool IsPermitted { get; set; }

    }
}
