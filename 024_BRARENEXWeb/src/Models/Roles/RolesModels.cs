/*
 * Carries a list of role entries on a TemplateModel, where each RoleModel holds one role's ids,
 * names, server type, platform and flags, along with the status it gets from StatusModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Roles
{
    public class RolesModel : TemplateModel
    {
        /// <summary>
        /// The constructor assigns nothing, so Roles is null until a caller sets it.
        /// </summary>
        public RolesModel()
        {

        }

        public IList<RoleModel> Roles { get; set; }
    }

    public class RoleModel : StatusModel
    {
        public int RoleId { get; set; }

        public int UserId { get; set; }

        public int ServerRoleId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public string ServerType { get; set; }

        public string Platform { get; set; }

        public bool RemoteOnly { get; set; }

        public bool IsChecked { get; set; }

        public bool ResourcesInUse { get; set; }

        public string ProviderSelection { get; set; }

        public int DisplayIndex { get; set; }
    }
}
