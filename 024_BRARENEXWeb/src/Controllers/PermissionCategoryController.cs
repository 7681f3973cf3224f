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



namespace BRARENEX.Web.Controllers
{
    public class PermissionCategoryController : BaseController
    {
        /// <summary>
        /// Never assigned in the shown constructor, so it stays null until something sets it.
        /// </summary>
        private readonly PermissionCategoryServiceClient permissionCategoryServiceClient;

        public PermissionCategoryController()
        {
            
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddUserRestrictions()
        {
            return null;
        }

        /// <summary>
        /// Takes the POST from the restrictions form shown by AddUserRestrictions.
        /// </summary>
        [HttpPost]
        public ActionResult SaveRestriction(PermissionModel inputModel)
        {
            return null;
        }

        /// <summary>
        /// Only answers GET; userRoleId picks the role whose category permissions are loaded.
        /// </summary>
        [HttpGet]
        public ActionResult CategoryPermissions(int userRoleId)
        {
            return null;
        }

    }
}
