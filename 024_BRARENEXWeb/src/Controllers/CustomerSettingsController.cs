/*
 * Holds the two service clients the customer-settings actions call. The customer-settings client
 * is built in the constructor and the servers client at its declaration, so each controller
 * instance gets fresh ones. The class reads session state read-only, which lets its requests run
 * without taking the session's exclusive lock.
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
using BRARENEX.Web.Models.CustomerSettings;


#endregion Imports

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public partial class CustomerSettingsController : BaseController
    {
        /// <summary>
        /// Used by every dedicated-server and load balancer action to read and save settings.
        /// </summary>
        private readonly CustomerSettingsServiceClient _customerSettingsServiceClient;

        /// <summary>
        /// Used only to fetch the load balancer server list.
        /// </summary>
        private readonly ServersServiceClient _serversServiceClient = new ServersServiceClient();
        #region Constructor

        public CustomerSettingsController()
        {
            _customerSettingsServiceClient = new CustomerSettingsServiceClient();
        }
        #endregion
    }
}
