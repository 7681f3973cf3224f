/*
 * Returns user roles as JSON combobox options, filtered on the back end by an optional flag. Each
 * option's value is the role id as a string and its label is the role's display name, and the role
 * count is sent alongside.
 */
using BRARENEX.Web.Common.ServiceClients;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.UserRole;


namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class UserRoleController : BaseController
    {
        readonly UserRolesServiceClient _userRolesServiceClient;

        public UserRoleController()
        {
            _userRolesServiceClient = new UserRolesServiceClient();
        }

        public JsonResult GetUserRoles(string flag = "")
        {
            UserRoleModel roleSearchData = new UserRoleModel();
            // The flag defaults to an empty string when the query omits it. Only this model's Flag
            // is read back, and that string alone is passed to the service call; the model itself
            // is never sent.
            roleSearchData.Flag = flag;

            List<UserRoleModel> roles = _userRolesServiceClient.GetAllUserRole(roleSearchData.Flag).UserRoles.ToList();
            return Json(new { Data = roles.Select(role => new AyncComboboxDataOptionModel()
            {
                DisplayName = role.DisplayName,
                Value = role.RoleId.ToString(),
                IsSelected = false,
                Tag = "",
                ValueEventAttributeKey = "",
                ValueEventAttributeValue = ""
            }) , TotalRecordCount = roles.Count }, JsonRequestBehavior.AllowGet);
        }
    }
}
