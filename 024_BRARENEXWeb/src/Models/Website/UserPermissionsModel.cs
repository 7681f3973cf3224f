/*
 * Wraps a list of UserPermissionModel entries and a ModifiedPath string on top of StatusModel.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Website
{
    public class UserPermissionsModel:StatusModel
    {
        public UserPermissionsModel() { }
        public IList<UserPermissionModel> UserPermissions { get; set; }
        public string ModifiedPath { get; set; }
    }
}
