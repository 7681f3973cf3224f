/*
 * Declares the two service clients SystemServicesController's actions use, both created in the
 * constructor for each controller instance. Session state is read-only, so requests for this
 * controller don't wait on one another for the session lock.
 */
#region Imports

using System.Web;
using System.Security.Principal;

using Newtonsoft.Json;

using System.Web.Mvc;
using System.Xml.XPath;
using System.Xml.Schema;

using BRARENEX.Web.Common.Enums;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Common.Logging;

using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Servers;


#endregion Imports

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public partial class SystemServicesController : BaseController
    {
        /// <summary>
        /// Carries every service listing and service control call.
        /// </summary>
        private readonly ServicesServiceClient _servicesServiceClient;
        /// <summary>
        /// Used only to build the server choice list.
        /// </summary>
        private readonly ServersServiceClient _serversServiceClient;

        #region Constructor

        /// <summary>
        /// The fields are readonly, so this is the only place both clients can be assigned.
        /// </summary>
        public SystemServicesController()
        {
            _servicesServiceClient = new ServicesServiceClient();
            _serversServiceClient = new ServersServiceClient();
        }
        #endregion
    }
}
