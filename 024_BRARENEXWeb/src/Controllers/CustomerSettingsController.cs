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
using BRARENEX.Web.Mappers;
using BRARENEX.Web.BusinessLogic;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Extensions;
using BRARENEX.Web.Common.Helpers.Library;
using BRARENEX.Common.Logging;

using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Users;
using BRARENEX.Web.Models.Brands;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.QueueAndCounter;
using BRARENEX.Web.Models.ServiceDesk;
using BRARENEX.Web.Models.CustomerAssets;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Servers.Enums;
using BRARENEX.Web.Models.CustomerSettings;

using UsersShareModel = BRARENEX.Web.Models.Shared.UsersShareModel;
using UserModel = BRARENEX.Web.Models.Users.UserModel;
using SVOModel = BRARENEX.Web.Models.Common.SVOModel;
using BrandModel = BRARENEX.Web.Models.Brands.BrandModel;
using ApprovalModel = BRARENEX.Web.Models.Shared.ApprovalModel;

#endregion Imports

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public partial class CustomerSettingsController : BaseController
    {
        /// <summary>
        /// Declared readonly, so it can be assigned only in a constructor or initializer, never
        /// from an action.
        /// </summary>
        private readonly CustomerSettingsServiceClient _customerSettingsServiceClient;
        #region Constructor

        /// <summary>
        /// Parameterless, so the MVC default controller factory can create the controller for each
        /// request without a dependency resolver.
        /// </summary>
        public CustomerSettingsController()
        {
        }
        #endregion
    }
}
