#region

using System;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.AutoSignup;

#endregion

namespace BRARENEX.Web.Controllers
{
    public class AutoSignupController : BaseController
    {
        #region Fields

        private readonly AutoSignupServiceClient _autoSignupServiceClient;
        private readonly IOServiceClient _ioServiceClient;
        private readonly ServerInfoServiceClient _serverInfoServiceClient;

        #endregion Fields

        #region General

        #region Actions

        #region Main Module

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return null;
        }

        public PartialViewResult ListInstallations(AutoSignupSearchModel input)
        {
            return null;
        }

        /// <summary>
        /// The GET overload renders the install form in the dialog layout. Its POST twin below
        /// receives the submitted model.
        /// </summary>
        [LayoutInjecter(Layouts.Dialog)]
        public ActionResult InstallAutoSignup()
        {
            return null;
        }

        [HttpPost]
        public ActionResult InstallAutoSignup(InstallSignupModel input)
        {
            return null;
        }

        /// <summary>
        /// Limited to POST, so removing an installation cannot be started by a plain link or a
        /// prefetch.
        /// </summary>
        [HttpPost]
        public ActionResult UninstallAutoSignup(int autoSignupId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult UpdateSignup(int autoSignupId)
        {
            return null;
        }

        #endregion Main Module

        /// <summary>
        /// This overload takes an int id, so it sits beside the base Controller.Redirect(string)
        /// rather than replacing it.
        /// </summary>
        public ActionResult Redirect(int autoSignupId, int launch = 0)
        {
            return null;
        }

        #endregion Actions

        #endregion General
    }
}
