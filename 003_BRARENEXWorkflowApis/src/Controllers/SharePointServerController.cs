/*
 * Exposes HTTP endpoints under the sharepoint-server prefix that hand SharePoint queries to an
 * injected transaction object and wrap each result in an HTTP response. The two POST actions take
 * connection settings from the request body and pass them on after a null check. The three GET
 * actions name a server role by id in the URL instead. The web-template action also validates the
 * locale and switches the thread's UI culture before calling the transaction.
 */
#region #using Directives

using BRARENEX.Workflow.Apis.Models.SharePointServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;

#endregion

namespace BRARENEX.Workflow.Apis.Controllers
{
/// <summary>
/// The prefix and the ValidateRights filter apply to every action below, so each route here is
/// sharepoint-server/ followed by the action's own route.
/// </summary>
[RoutePrefix("sharepoint-server")]
    [ValidateRights]
    public class SharePointServerController : BaseController
    {
        #region Static and Constant Fields

        /// <summary>
        /// Set once by the constructor from dependency injection; every action delegates its work
        /// to this object.
        /// </summary>
        private readonly ISharePointServerTransaction SharePointServerTransaction;
        private readonly IServersTransaction ServersTransaction;

        #endregion

        #region Constructors and Destructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SharePointServerController(ISharePointServerTransaction sharePointServerTransaction, IServersTransaction serversTransaction)
        {
            this.SharePointServerTransaction = sharePointServerTransaction;
            this.ServersTransaction = serversTransaction;
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HttpPost]
        [Route("connect", Name = "CheckSharePointServerConnectivity")]
        public HttpResponseMessage CheckConnection([FromBody] SharePointSettingsDto sharePointSettings)
        {
            // Web API binds a missing or unreadable body as null, which is answered with 400
            // before the transaction is reached.
            if (sharePointSettings == null)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, new StatusDto { Message = "The SharePoint server's settings are required." });
            }
            var status = SharePointServerTransaction.CheckSharePointServerConnectivity(sharePointSettings);
            // The status object is returned in both cases, so a failed check still carries its
            // message, but with 400 instead of 200.
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HttpPost]
        [Route("web-applications", Name = "GetSharePointWebApplications")]
        public HttpResponseMessage GetSharePointWebApplications([FromBody] SharePointSettingsDto sharePointSettings)
        {
            if (sharePointSettings == null)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, new StatusDto { Message = "The SharePoint server's settings are required." });
            }
            // Unlike the connection check, this always answers 200 once the settings are present,
            // whatever the transaction returns.
            return Request.CreateResponse(HttpStatusCode.OK, SharePointServerTransaction.GetSharePointWebApplications(sharePointSettings));
        }

        /// <summary>
        /// The min(1) constraint means an id of 0 or below matches no route, so this action never
        /// sees it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HttpGet]
        [Route("{serverRoleId:min(1)}/web-applications", Name = "GetSharePointServerWebApplications")]
        public HttpResponseMessage GetSharePointServerWebApplications([FromUri] int serverRoleId)
        {
            return Request.CreateResponse(HttpStatusCode.OK, SharePointServerTransaction.GetSharePointWebApplications(serverRoleId));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HttpGet]
        [Route("{serverRoleId:min(1)}/locales", Name = "GetSharePointServerLocales")]
        public HttpResponseMessage GetSharePointServerLocales([FromUri] int serverRoleId)
        {
            return Request.CreateResponse(HttpStatusCode.OK, SharePointServerTransaction.GetSharePointLocales(serverRoleId));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HttpGet]
        [Route("{serverRoleId:min(1)}/locales/{localeId}/web-templates", Name = "GetSharePointServerWebTemplates")]
        public HttpResponseMessage GetSharePointServerWebTemplates([FromUri] int serverRoleId, [FromUri] string localeId)
        {
            // the templates are those of the request's culture, so the locale asked for becomes the request's culture
            int lcid;
            // Both conditions must pass: "abc" fails the parse, and a number that no installed
            // culture has as its LCID fails the lookup. Either failure gives 400 and leaves the
            // thread culture unchanged.
            if (!int.TryParse(localeId, out lcid) || !CultureInfo.GetCultures(CultureTypes.AllCultures).Any(c => c.LCID == lcid))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, new StatusDto { Message = "The locale " + localeId + " is not a locale id (LCID)." });
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lcid);
            // The locale reaches the transaction as the original string, not the parsed number.
            return Request.CreateResponse(HttpStatusCode.OK, SharePointServerTransaction.GetSharePointWebTemplates(new SharePointWebTemplateDto { ServerRoleId = serverRoleId, Lcid = localeId }));
        }
    }
}
