using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.AutoSignup;
using BRARENEX.Web.Models.Notification;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using System.Collections.Generic;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call in this client targets the inventory database and builds its route by appending
    /// an action segment to the Installations route, so each URL shares that one base path.
    /// </summary>
    public class AutoSignupServiceClient : ServiceClientBase
    {
        public StatusModel InstallAutoSignup(InstallSignupModel input)
        {
            // The route is the Installations action path with "/Install" appended, for example
            // "<installations path>/Install", and the model goes in the request body.
            var model = PostResponse<StatusModel>(string.Format("{0}/Install", GetControllerAction<AutoSignupController>(a => a.Installations())), input, ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        public StatusModel UpdateAutoSignup(int signupId)
        {
            // The id is passed in the query string of a GET, so this call sends no body.
            var model = GetResponse<StatusModel>(string.Format("{0}/Update?signupId={1}", GetControllerAction<AutoSignupController>(a => a.Installations()), signupId), ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        public AutoSignupModel GetAutoSignupInstallationDetail(int autoSignupId)
        {
            var model = GetResponse<AutoSignupModel>(string.Format("{0}/GetDetail?autoSignupId={1}", GetControllerAction<AutoSignupController>(a => a.Installations()), autoSignupId), ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        public AutoSignupInstallationsModel ListAutoSignupInstallations(AutoSignupSearchModel input)
        {
            var model = PostResponse<AutoSignupInstallationsModel>(string.Format("{0}/List", GetControllerAction<AutoSignupController>(a => a.Installations())), input, ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        public StatusModel UnInstallAutoSignup(int autoSignupId)
        {
            var model = GetResponse<StatusModel>(string.Format("{0}/Uninstall?autoSignupId={1}", GetControllerAction<AutoSignupController>(a => a.Installations()), autoSignupId), ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        /// <summary>
        /// This is the only call here that uses the Existence action's own route rather than a
        /// segment appended to the Installations path.
        /// </summary>
        public StatusModel SignupSetupExistence()
        {
            var model = GetResponse<StatusModel>(GetControllerAction<AutoSignupController>(a => a.Existence()), ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }
    }
}
