/*
 * Describes one role: its numeric id, a system name and a display name, the domain it belongs to,
 * a sub-admin flag, and a free-text Flag string.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
using System.Web.Script.Serialization;
using BRARENEX.Web.Attributes;

namespace BRARENEX.Web.Models.UserRole
{
    public class UserRoleModel : TemplateModel
    {
        #region constructor
        public UserRoleModel() { }
        #endregion constructor

        #region Properties
        public int RoleId { get; set; }
        public string SystemName { get; set; }        
        public string DisplayName { get; set; }

        /// <summary>
        /// The directory domain the role belongs to; "" for the panel's own roles.
        /// </summary>
        public string Domain { get; set; } = "";
        public bool IsSubAdminRole { get; set; }
        public string Flag { get; set; }
        #endregion Properties
    }
}
