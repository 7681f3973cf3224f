/*
 * Shows audit log entries, as a list page for one user, as a general list page and as a detail
 * page, all read through AuditLogsServiceClient. Index puts the user id and display flags into
 * ViewBag and the model. The list rows then come from a separate partial-view request
 * (ListAuditLogs or AuditLogList) that takes the search model the page sends. GetDetails loads one
 * entry, or redirects to the not-found error page when none is returned. The settings client is
 * created but no action shown here calls it.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.AuditLog;
using System;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AuditLogController : BaseController
    {
        private readonly AuditLogsServiceClient auditLogsServiceClient;
        private readonly SettingsServiceClient settingsServiceClient;

        public AuditLogController()
        {
            auditLogsServiceClient = new AuditLogsServiceClient();
            settingsServiceClient = new SettingsServiceClient();
        }

        #region HttpPage loads
        /// <summary>
        /// Index
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Web.Common.Enums.Layouts.List)]
        public ActionResult Index(int userId, bool flag = false, string headLink = "")
        {
            
                // The flag defaults to false and is handed to the view, along with the head link
                // text.
                ViewBag.GetPriceRegister = flag;

                ViewBag.HeadLink = headLink;

                ViewBag.IsClaimsAuditLog = 0;

            // IsClaimsAuditLog becomes 1 only when the query string has AuditType exactly equal to
            // "Claims". A value of "claims" or any other value leaves it at 0.
            if (Request.QueryString["AuditType"] !=null)
            {
                if (Request.QueryString["AuditType"].ToString() == "Claims")
                {
                    ViewBag.IsClaimsAuditLog = 1;
                }
            }
            
                // The same user id also goes to the view as PriceRegId.
                ViewBag.PriceRegId = userId;

                // the page lists the entries of the user its model names (the view reads Model.UserId)
                return View(new AuditLogModel { UserId = userId });
            
            
        }
        
        public PartialViewResult ListAuditLogs(AuditLogsSearchModel auditlog)
        {
            // Feeds the "_AuditLogList" partial of the per-user page. AuditLogList below runs the
            // same search but renders the "AuditLogList" partial used by AuditLogIndex.
            return PartialView("_AuditLogList", auditLogsServiceClient.GetAllAuditLogs(auditlog));
        }

        [LayoutInjecter(Web.Common.Enums.Layouts.List)]
        public ActionResult AuditLogIndex()
        {
            // Renders the general list page with no user filter and no ViewBag values, unlike
            // Index.
            return View();
        }
        
        public PartialViewResult AuditLogList(AuditLogsSearchModel auditlog)
        {
            return PartialView("AuditLogList", auditLogsServiceClient.GetAllAuditLogs(auditlog));
        }
        #endregion 
        /// <summary>
        /// AuditLogs Details
        /// </summary>
        /// <param name="auditlogId"></param>
        /// <returns></returns>
        [LayoutInjecter(Web.Common.Enums.Layouts.Detail)]
        public ActionResult GetDetails(int auditlogId, bool flag=false)
        {
            // CheckAll is always false in this action.
            var CheckAll = false;
            ViewBag.CheckAll = CheckAll;
            ViewBag.GetPriceRegister = flag;
            // If the service returns no entry, the action redirects to NotFound on ErrorController
            // instead of rendering an empty view.
            ViewData.Model = auditLogsServiceClient.GetAuditLogDetail(auditlogId);
            if (ViewData.Model == null)
            {
                return RedirectToAction("NotFound", "Error");
            }
            // Gives the view this web assembly's four-part version string.
            ViewBag.CurrentVersion = typeof(AuditLogController).Assembly.GetName().Version.ToString();
            // RegisterId gets the same bool flag that GetPriceRegister holds.
            ViewBag.RegisterId = flag;
            return View();
        }
    }
}
