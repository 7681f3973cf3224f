using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.AutoSignup;
using BRARENEX.Web.Models.Notification;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using System.Collections.Generic;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call in this client targets the inventory database and builds its route on the
    /// Installations route (an installation's id appended), so each URL shares that one base path.
    /// </summary>
    public class AutoSignupServiceClient : ServiceClientBase
    {
        public StatusModel InstallAutoSignup(InstallSignupModel input)
        {
            // The route is the Installations route itself, and the model goes in the request body.
            var model = PostResponse<Newtonsoft.Json.Linq.JObject>(GetControllerAction<AutoSignupController>(a => a.Installations()), input, ConstantSqlDbNames.InventoryDb);
            return Outcome(model);
        }

        public StatusModel UpdateAutoSignup(int signupId)
        {
            // The id is part of the route of a PUT, so this call sends no body.
            var model = PutResponse<Newtonsoft.Json.Linq.JObject>(string.Format("{0}/{1}/update", GetControllerAction<AutoSignupController>(a => a.Installations()), signupId), null);
            return Outcome(model);
        }

        public AutoSignupModel GetAutoSignupInstallationDetail(int autoSignupId)
        {
            var model = GetResponse<Newtonsoft.Json.Linq.JObject>(string.Format("{0}/{1}", GetControllerAction<AutoSignupController>(a => a.Installations()), autoSignupId), ConstantSqlDbNames.InventoryDb);
            return Content<AutoSignupModel>(model);
        }

        public AutoSignupInstallationsModel ListAutoSignupInstallations(AutoSignupSearchModel input)
        {
            var model = GetResponse<Newtonsoft.Json.Linq.JObject>(string.Format("{0}?WebsiteName={1}&DatabaseName={2}", GetControllerAction<AutoSignupController>(a => a.Installations()), System.Uri.EscapeDataString(input.WebsiteName ?? string.Empty), System.Uri.EscapeDataString(input.DatabaseName ?? string.Empty)), ConstantSqlDbNames.InventoryDb);
            return Content<AutoSignupInstallationsModel>(model);
        }

        public StatusModel UnInstallAutoSignup(int autoSignupId)
        {
            var model = DeleteResponse<Newtonsoft.Json.Linq.JObject>(string.Format("{0}/{1}", GetControllerAction<AutoSignupController>(a => a.Installations()), autoSignupId));
            return Outcome(model);
        }

        /// <summary>
        /// This is the only call here that uses the Existence action's own route rather than a
        /// segment appended to the Installations path.
        /// </summary>
        public StatusModel SignupSetupExistence()
        {
            var model = PutResponse<Newtonsoft.Json.Linq.JObject>(GetControllerAction<AutoSignupController>(a => a.Existence()), null);
            return Outcome(model);
        }

        /// <summary>
        /// What the back end's answer carries (its "content"); none when it carries none.
        /// </summary>
        private static T Content<T>(ServiceResponse<Newtonsoft.Json.Linq.JObject> response) where T : class
        {
            var content = response.GenericResult?["content"];
            return content == null || content.Type == Newtonsoft.Json.Linq.JTokenType.Null ? null : content.ToObject<T>();
        }

        /// <summary>
        /// The back end's answer as a status: it succeeded when the back end answered OK; else its reason (status.message).
        /// </summary>
        private static StatusModel Outcome(ServiceResponse<Newtonsoft.Json.Linq.JObject> response)
        {
            var ok = response.StatusCode == System.Net.HttpStatusCode.OK;
            return new StatusModel { IsSuccess = ok, ErrorDesc = ok ? null : (string)response.GenericResult?.SelectToken("status.message") };
        }
    }
}
