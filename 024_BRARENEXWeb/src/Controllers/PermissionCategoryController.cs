/*
 * Edits a user role's rights on the permission categories. The page from AddUserRestrictions loads
 * the roles, CategoryPermissions returns that role's categories as a partial view, and
 * SaveRestriction posts the changes and answers with a Status partial.
 */
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using PermissionModel = BRARENEX.Web.Models.PermissionCategory.PermissionCategoryModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Common;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.PermissionCategory;
using BRARENEX.Web.Models.Shared;



namespace BRARENEX.Web.Controllers
{
    public class PermissionCategoryController : BaseController
    {
        private readonly PermissionCategoryServiceClient permissionCategoryServiceClient;

        public PermissionCategoryController()
        {
            permissionCategoryServiceClient = new PermissionCategoryServiceClient();
        }


        /// <summary>
        /// The page that changes the permission categories' rights, for the role chosen on it.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddUserRestrictions()
        {
            ViewBag.Roles = new UserRolesServiceClient().GetAllUserRole();
            return View(new PermissionModel { Title = "User restrictions" });
        }

        [HttpPost]
        public ActionResult SaveRestriction(PermissionModel inputModel)
        {
            var status = permissionCategoryServiceClient.SaveRestriction(inputModel);
            // A null reply and a reply whose IsSuccess is false both show the failure message.
            return PartialView("Status", new ErrorMsgModel
            {
                IsSuccess = status?.IsSuccess == true,
                ErrorDesc = status?.IsSuccess == true ? "The permissions are saved." : "The permissions could not be saved."
            });
        }

        [HttpGet]
        public ActionResult CategoryPermissions(int userRoleId)
        {
            // The role id goes to the partial next to the category list.
            ViewBag.UserRoleId = userRoleId;
            return PartialView(permissionCategoryServiceClient.GetAllPermisssionCategories(new PermissionCategorySearchModel { UserRoleId = userRoleId }));
        }

    }
}
