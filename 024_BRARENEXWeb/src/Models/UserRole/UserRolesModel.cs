/*
 * Wraps a list of roles for one owner together with a total record count.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.UserRole
{
    public class UserRolesModel : StatusModel
    {
        #region constructor
        public UserRolesModel() { }
        #endregion constructor

        #region Properties
        public IList<UserRoleModel> UserRoles { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// Set on its own rather than taken from UserRoles.Count, so the two can differ.
        /// </summary>
        public int TotalRecords { get; set; }
        #endregion Properties
    }
}
