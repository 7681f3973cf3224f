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

using UsersShareModel = BRARENEX.Web.Models.Shared.UsersShareModel;
using UserModel = BRARENEX.Web.Models.Users.UserModel;
using SVOModel = BRARENEX.Web.Models.Common.SVOModel;
using BrandModel = BRARENEX.Web.Models.Brands.BrandModel;
using ApprovalModel = BRARENEX.Web.Models.Shared.ApprovalModel;

#endregion Imports

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public partial class SystemServicesController : BaseController
    {
        /// <summary>
        /// Both clients are readonly and can only be set during construction, so every action in
        /// this partial class shares whatever is assigned here.
        /// </summary>
        private readonly ServicesServiceClient _servicesServiceClient;
        private readonly ServersServiceClient _serversServiceClient;

        #region Constructor

        /// <summary>
        /// The default MVC controller factory needs a public parameterless constructor; adding
        /// parameters would require a custom factory or resolver.
        /// </summary>
        public SystemServicesController()
        {
        }
        #endregion
    }
}
