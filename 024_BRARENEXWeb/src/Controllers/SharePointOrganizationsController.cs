/*
 * MVC controller for SharePoint organization pages: it lists, deletes and charts organizations,
 * and lists one user's organizations, all through one service client created in the constructor
 * and kept in a readonly field. ListOrganizations fills the search model's sorting and paging
 * before querying. GetStats builds chart data either from assigned quotas or from per-farm web app
 * counts, depending on the server role. Results go to partial views or JSON, with extra values
 * passed through ViewBag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Common.Helpers.Extensions;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Reports;

namespace BRARENEX.Web.Controllers
{
    // the statistics pages' helpers (a namespace BRARENEX.Web.Helpers stands nearer than the usings)
    using Helpers = BRARENEX.Web.Models.Reports.Helpers;

    /// <summary>
    /// Read-only session state lets actions read the session but not write to it.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SharePointOrganizationsController : BaseController
    {
        #region Constructors

        private readonly SharePointOrganizationsServiceClient _sharePointOrganizationsServiceClient;
        /// <summary>
        /// Each controller instance builds its own service client, which every action below uses.
        /// </summary>
        public SharePointOrganizationsController()
        {
            _sharePointOrganizationsServiceClient = new Web.Common.ServiceClients.SharePointOrganizationsServiceClient();
        }

        #endregion

        #region GET

        /// <summary>
        /// Returns the view with no model, inside the list layout.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int userId = 0, string userName = "")
        {
            return View();
        }

        #endregion

        #region Public Method

        [HttpPost]
        public PartialViewResult ListOrganizations(SharePointOrganizationSearchModel orgSearch)
        {
            // Sorting and paging are set on the search model before the service call, so the query
            // receives them.
            SetSortAndPagging<SharePointOrganizationSearchModel>(orgSearch);

            AddSortingAndPagingInfo(orgSearch);

            var organizationList = _sharePointOrganizationsServiceClient.GetAllOrganizations(orgSearch);

            // The SharePointOrganizationList partial reads these ViewBag values, and the action
            // name points back at this method.
            ViewBag.gridName = "sharePointOrgananizationList";
            ViewBag.gridControllerName = "SharePointOrganizations";
            ViewBag.gridActionName = "ListOrganizations";

            return PartialView("SharePointOrganizationList", organizationList);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteOrganization(int organizationId)
        {
            // The service's messages are materialized into a list and sent as JSON. AllowGet is
            // set although the action only accepts POST.
            List<string> message = (_sharePointOrganizationsServiceClient.DeleteOrganization(organizationId)).ToList();
            return Json(message, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GetStats(string serverRole = "")
        {

            // The server role goes to the service unchanged and defaults to an empty string.
            FarmStatsModel farmStats = _sharePointOrganizationsServiceClient.GetSharePointFarmStats(serverRole);


            ViewBag.statsData = farmStats;

            string chartData = string.Empty;

            // When no stats come back, chartData stays empty and ViewBag.statsData is null.
            if (farmStats != null)
            {
                // if role is not apa, then return farm organization's # of assigned quota.
                // else return all farm organization's # of web app count
                if (serverRole.ToLower() != Roles.APA.ToString().ToLower())
                {
                    // Only the first utilization entry's resources count toward quotas, and an
                    // empty list yields an empty chart.
                    var quotaResource = farmStats.FarmResourceUtilizations.Take(1).SelectMany(u => u.Resources);
                    var resourcesToShow = new List<string>()
                    {
                        ResourceUsageConstants.CONTENT_DATASIZE,
                        ResourceUsageConstants.INDEX_DATASIZE,
                        ResourceUsageConstants.SHAREDSITE_COUNT
                    };

                    // Resources are grouped by a label with "Total" removed, plus the unit:
                    // "TotalX" in "GB" becomes "X (GB)". Entries that share a label have their
                    // Assigned values summed.
                    var selectedResources = quotaResource.Where(r => resourcesToShow.Contains(r.ResourceName))
                        .GroupBy(s => string.Format("{0} ({1})", s.ResourceName.Replace("Total", ""), s.ResourceUnit))
                        .Select(c => new ResourceStatsModel
                        {
                            Label = c.Key,
                            Value = c.Sum(i => i.Assigned)
                        });


                    chartData = Helpers.GetChartData(selectedResources, "Resources", "Assigned Quota");
                }
                else
                {
                    // Each farm becomes one point, labelled with its organization name and valued
                    // by the Assigned count of its web-applications resource.
                    var organizationCount = farmStats.FarmResourceUtilizations.Select(ou => new ResourceStatsModel
                    {
                        Label = ou.Organization.Name + " (Total Web Apps)",
                        Value = ou.Resources.FirstOrDefault(r => r.ResourceName == ResourceUsageConstants.WEB_APPLICATIONS).Assigned
                    });

                    // With 14 farms, the chart keeps the first 10 in the order the service
                    // returned them, and the bubble message is set.
                    if (organizationCount.Count() > 10)
                    {
                        organizationCount = organizationCount.Take(10);
                        ViewBag.bubbleMessage = "Displaying the Top 10 Farms with most # of web applications. Select the individual farms to view additional details.";
                    }

                    chartData = Helpers.GetChartData(organizationCount, "Farms", "Web Apps");
                }
            }
            // ViewBag.chartData is always set, and it is an empty string when no stats came back.
            ViewBag.chartData = chartData;

            return PartialView("_Stats");
        }

        public PartialViewResult ListUserSharePointOrganizations(int userId, string userName)
        {
            // Organizations marked alert-only are left out. userName is passed to the view only
            // through ViewBag.
            var organizations = _sharePointOrganizationsServiceClient.GetUserSharePointOrganizations(userId).Where(o => o.IsAlertOnly == false).ToList();

            ViewBag.userName = userName;

            return PartialView("_SharePointUserOrganizations", organizations);
        }
        #endregion
    }
}
