/*
 * Serves the mail pages of the web panel: mail domains, their mailboxes, email aliases and
 * distribution lists, plus small JSON lookups for comboboxes and counts. Each action reads route,
 * query or form values, passes them to the mail domain service client, and returns a view, a
 * partial list or a JSON result for the page script. List pages render a shell view first, and the
 * page then fetches rows through the matching List partial action. Servers for the form dropdowns
 * come from the servers service, and deleting a domain can also remove its DNS zone through the
 * DNS service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Helpers.WebResult;
using BRARENEX.Web.Common.Constants;
namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With a read-only session, requests from one user can run at the same time instead of waiting
    /// on each other, but any session value an action here writes would not be kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class MailDomainController : BaseController
    {
        /// <summary>
        /// Both clients are built once in the constructor, and every action on this controller
        /// instance shares them.
        /// </summary>
        private readonly MailDomainServiceClient mailDomainServiceClient;
        private readonly WebsitesServiceClient websiteServiceClient;
        public MailDomainController()
        {
            mailDomainServiceClient = new MailDomainServiceClient();
            websiteServiceClient = new WebsitesServiceClient();
        }


        /// <summary>
        /// Empty or whitespace filters are replaced by the "all" labels, so the list view always
        /// has a website and a user text to show and send back with its search.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(string websiteName = "", string userName = "")
        {
            var viewModel = new MailDomainListModel();
            if (!string.IsNullOrWhiteSpace(websiteName))
                viewModel.WebsiteName = websiteName;
            else viewModel.WebsiteName = StringConstants.AllWebsites;
            if (!string.IsNullOrWhiteSpace(userName))
                viewModel.UserName = userName;
            else viewModel.UserName = StringConstants.AllUsers;

            return View(viewModel);
        }

        /// <summary>
        /// The search model is bound from the request the list page sends, so paging and filter
        /// fields reach the service as posted.
        /// </summary>
        public PartialViewResult ListMailDomains(MailDomainSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListMailDomains(searchModel);
            return PartialView("_List", result);
        }

        /// <summary>
        /// Returns the service result as JSON, so the page reads success or failure from it rather
        /// than from the HTTP status.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("MailDomains-AddMailDomain", PermissionActions.Alert)]
        public ActionResult DeleteMailDomain(int mailDomainId, bool? dnsZonesExists = false)
        {
            // The mail domain's DNS zone goes with it when asked for (its name is read before it is deleted).
            var mailDomainName = dnsZonesExists == true ? mailDomainServiceClient.GetMailDomainDetails(mailDomainId)?.MailDomainName : null;
            var result = mailDomainServiceClient.DeleteMailDomain(mailDomainId);
            // Same test as dnsZonesExists == true: a null or false flag leaves DNS alone. The zone
            // is deleted only when the mail domain itself was deleted.
            if (result.IsSuccess && dnsZonesExists != null && (bool)dnsZonesExists)
            {
                var dnsClient = new DnsServiceClient();
                var zone = dnsClient.GetDnsZoneByName(mailDomainName);
                // When a zone is found, the answer becomes the DNS deletion result, so the page
                // sees that outcome instead of the mail domain one; with no zone the mail domain
                // result stands.
                if (zone != null)
                    result = dnsClient.DeleteDnsZone(zone.DnsZoneId);
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// One form serves both add and edit: a positive mailDomainId loads the stored domain, and
        /// anything else starts a new one.
        /// </summary>
        [ValidateRights("MailDomains-AddMailDomain", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddMailDomain(int mailDomainId = 0, int websiteId = 0, bool webSiteDashBoard = false)
        {
            var viewModel = new MailDomainModel();


            if (mailDomainId > 0)
            {
                viewModel = mailDomainServiceClient.GetMailDomainDetails(mailDomainId);
            }

            else
            {
                // The new domain is owned by the current user by default (CreateForMe) and
                // remembers whether the form was opened from a website dashboard.
                viewModel.WebSiteDashBoard = webSiteDashBoard;
                viewModel.WebsiteId = websiteId;
                viewModel.Mode = DetailPageModes.add;
                viewModel.CreateForMe = true;
                // With a website given, the domain name is filled in with the website's name, e.g.
                // website 12 named example.org yields example.org. An unknown website leaves it
                // null.
                if (websiteId > 0)
                {
                    viewModel.MailDomainName = websiteServiceClient.GetWebsiteDetails(websiteId)?.WebsiteName;
                }
            }
            // The servers with a mail role, and those with a DNS role for the mail records.
            ViewBag.MailServers = ServersOf("MLS");
            ViewBag.DnsServers = ServersOf("DNS");

            return View("AddMailDomain", viewModel);
        }

        [HttpPost]
        public ActionResult DeleteMailDomainWithResources()
        {
            var result = new BaseResultModel();
            result.Result = true;
            result.Message = "The Mail Domain was deleted successfully";
            result.Operation = OperationResult.Ok;
            result.ResultCode = "00";
            result.ReloadPage = true;
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        

        /// <summary>
        /// Returns IsSuccess false and no count when the domain is not found; for a domain with 3
        /// mailboxes it returns IsSuccess true and ErrorDesc "3".
        /// </summary>
        public ActionResult CheckResourcesForDeleteMailDomain(int mailDomainId)
        {
            // A mail domain's resources are its mailboxes; the answer says how many go with it.
            var mailDomain = mailDomainServiceClient.GetMailDomainDetails(mailDomainId);
            var result = new StatusModel { IsSuccess = mailDomain != null, ErrorDesc = mailDomain == null ? null : mailDomain.TotalMailboxes.ToString() };
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult SetMailDomain(MailDomainModel mailDomainModel)
        {
            // An invalid form stops here, and the service is not called. The page receives every
            // validation message joined into one text.
            if (!ModelState.IsValid)
            {
                return Json(new StatusModel { IsSuccess = false, ErrorDesc = ModelErrors() });
            }
            // The current user becomes the owner when CreateForMe is set or no owner was chosen:
            // CreateForMe false with OwnerId 42 keeps 42, while CreateForMe false with OwnerId 0
            // gives the current user.
            mailDomainModel.OwnerId = mailDomainModel.CreateForMe || mailDomainModel.OwnerId == 0 ? UserContext.UserId : mailDomainModel.OwnerId;
            var result = mailDomainServiceClient.SetMailDomain(mailDomainModel);

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Website and user dashboards share the _DashboardList partial; ViewBag tells it which
        /// website or user the rows belong to. At most one page of 100 domains is requested.
        /// </summary>
        public PartialViewResult ListWebsiteMailDomains(int websiteId, string websiteName)
        {
            ViewBag.WebsiteId = websiteId;
            ViewBag.WebsiteName = websiteName;
            return PartialView("_DashboardList", mailDomainServiceClient.ListMailDomains(new MailDomainSearchModel { Websiteid = websiteId, PageSize = 100 }));
        }

        public PartialViewResult ListUserMailDomains(int userId, string userName)
        {
            ViewBag.UserId = userId;
            ViewBag.UserName = userName;
            return PartialView("_DashboardList", mailDomainServiceClient.ListMailDomains(new MailDomainSearchModel { UserId = userId, PageSize = 100 }));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ImportMailDomain()
        {
            // Imports start owned by the current user, and only mail-role servers are offered,
            // since the domains come from a mail server.
            var viewModel = new ImportMailDomainModel();
            viewModel.AddForMe = true;
            ViewBag.MailServers = ServersOf("MLS");
            return View("ImportMailDomain", viewModel);
        }

        [HttpPost]
        public ActionResult ImportMailDomain(ImportMailDomainModel model)
        {
            // Same owner rule as SetMailDomain: AddForMe or an owner id of 0 puts the current user
            // in its place.
            model.OwnerId = model.AddForMe || model.OwnerId == 0 ? UserContext.UserId : model.OwnerId;
            var result = mailDomainServiceClient.ImportMailDomain(model);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListMailDomainForSeletion(int serverId)
        {
            // Lists the domains already present on the chosen server. The name is both value and
            // label, since these domains are picked by name to import.
            var model =
                mailDomainServiceClient.ListSystemMailDomains(serverId)
                    .Select(p => new AyncComboboxDataOptionModel { Value = p.MailDomainName, DisplayName = p.MailDomainName })
                    .ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ListSystemMailDomains(int serverId)
        {
            // Same data and projection as ListMailDomainForSeletion, returned as a JsonResult.
            var model = mailDomainServiceClient.ListSystemMailDomains(serverId).Select(p => new AyncComboboxDataOptionModel { Value = p.MailDomainName, DisplayName = p.MailDomainName }).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }
        public JsonResult ValidateUser(int userId, string userName)
        {
            // The id selects what is counted: -2 stands for unassigned, and its count is the
            // unassigned websites from the website service; -1 stands for all users and counts
            // every mail domain; any other id counts that user's domains. The JSON property name
            // differs per case.
            switch (userId)
            {
                case -2:
                    return Json(new
                    {
                        UnAssigned = StringConstants.Unassigned,
                        MailDomainCount = websiteServiceClient.GetUnAssignedWebSiteCount()
                    }, JsonRequestBehavior.AllowGet);

                case -1:
                    return Json(new
                    {
                        AllUsers = StringConstants.AllUsers,
                        MailDomainCount = mailDomainServiceClient.GetMailDomainCount()
                    }, JsonRequestBehavior.AllowGet);

                default:
                    return Json(new
                    {
                        UserName = userName,
                        MailDomainCount = mailDomainServiceClient.ListUserMailDomailCount(userId)
                    }, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ListAllMailDomainsCombobox()
        {
            var domains = mailDomainServiceClient.ListMailDomains(new MailDomainSearchModel { PageSize = 100 });
            // A null answer or null list becomes an empty combobox instead of an error. The value
            // is the domain id as text, e.g. id 7 gives "7".
            var model = (domains == null || domains.MailDomains == null ? new List<MailDomainModel>() : domains.MailDomains)
                .Select(p => new AyncComboboxDataOptionModel { Value = p.MailDomainId.ToString(), DisplayName = p.MailDomainName }).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetMailDomainDetails(int mailDomainId)
        {
            var result = mailDomainServiceClient.GetMailDomainDetails(mailDomainId);

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddMailBox(int mailBoxId = 0, int mailDomainId = 0)
        {
            var viewModel = new MailBoxModel();
            // A positive mailBoxId loads that mailbox of the given domain for editing. Otherwise a
            // new mailbox is set up in add mode, and the domain's name is looked up for display.
            if (mailBoxId > 0)
            {
                viewModel = mailDomainServiceClient.GetMailBoxDetails(mailDomainId, mailBoxId);
            }
            else
            {
                viewModel.MailDomainId = mailDomainId;
                viewModel.Mode = DetailPageModes.add;
                viewModel.MailDomainName = mailDomainServiceClient.GetMailDomainDetails(mailDomainId)?.MailDomainName;
            }
            return View(viewModel);
        }

        [HttpPost]
        public ActionResult SetMailBox(MailBoxModel mailBoxModel)
        {
            var result = mailDomainServiceClient.SetMailBox(mailBoxModel);
            return Json(result, JsonRequestBehavior.AllowGet);
        }



        [LayoutInjecter(Layouts.List)]
        public ActionResult MailBoxIndex(int mailDomainId, string mailDomainName = "")
        {
            var viewModel = new MailBoxListModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailDomainName = mailDomainName;
            return View(viewModel);
        }

        public PartialViewResult ListMailBoxes(MailBoxSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListMailBoxes(searchModel);
            // When the service returns nothing, an empty list that keeps the domain id is
            // rendered, so the partial still knows which domain it belongs to.
            return PartialView("_ListMailBoxes", result ?? new MailBoxesModel { MailBoxes = new List<MailBoxModel>(), MailDomainId = searchModel.MailDomainId });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("MailDomains-AddMailDomain", PermissionActions.Alert)]
        public ActionResult DeleteMailBox(int mailDomainId, int mailBoxId)
        {
            var result = mailDomainServiceClient.DeleteMailBox(mailDomainId, mailBoxId);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditMailBox(int mailBoxId, int mailDomainId = 0)
        {
            // Only the fields listed below move into the edit model, so the edit form sees and
            // posts back nothing else of the mailbox.
            var mailBox = mailDomainServiceClient.GetMailBoxDetails(mailDomainId, mailBoxId);
            var viewModel = new UpdateMailBoxModel
            {
                MailBoxId = mailBox.MailBoxId, MailDomainId = mailBox.MailDomainId, MailDomainName = mailBox.MailDomainName, MailBoxName = mailBox.MailBoxName,
                MailBoxSize = mailBox.MailBoxSize, ForwardAddress = mailBox.ForwardAddress, IsDomainAdmin = mailBox.IsDomainAdmin, OwnerId = mailBox.OwnerId
            };
            return View("EditMailBox", viewModel);
        }

        [HttpPost]
        public ActionResult UpdateMailBox(UpdateMailBoxModel mailBoxModel)
        {
            var result = mailDomainServiceClient.UpdateMailBox(mailBoxModel);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllMailBoxesCombo(int mailDomainId)
        {
            var mailBoxes = mailDomainServiceClient.ListMailBoxes(new MailBoxSearchModel { MailDomainId = mailDomainId, PageSize = 100 });
            var model = (mailBoxes == null || mailBoxes.MailBoxes == null ? new List<MailBoxModel>() : mailBoxes.MailBoxes)
                .Select(p => new AyncComboboxDataOptionModel { Value = p.MailBoxId.ToString(), DisplayName = p.MailBoxName + "@" + p.MailDomainName }).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult EmailAddressIndex(int mailDomainId, int mailBoxId, string mailBoxName, string mailDomainName)
        {
            // The ids and names come from the link that opened the page and are handed on to the
            // list and add actions.
            var viewModel = new MailboxAliasListModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailBoxId = mailBoxId;
            viewModel.MailBoxName = mailBoxName;
            viewModel.MailDomainName = mailDomainName;
            return View(viewModel);
        }

        public PartialViewResult ListEmailAddresses(MailboxAliasSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListEmailAddresses(searchModel);
            // A null service answer is replaced by an empty model that keeps the domain and
            // mailbox ids for the partial.
            return PartialView("_ListEmailAddresses", result ?? new MailboxAliasesModel { MailDomainId = searchModel.MailDomainId, MailBoxId = searchModel.MailBoxId });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddEmailAddress(int mailDomainId, int mailBoxId)
        {
            // The new alias is tied to the mailbox it is added to; the address itself comes from
            // the posted form.
            var viewModel = new MailboxAliasModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailBoxId = mailBoxId;
            return View("AddEmailAddress", viewModel);
        }


        [HttpPost]
        public ActionResult SetEmailAddress(MailboxAliasModel emailAddressModel)
        {
            var result = mailDomainServiceClient.SetEmailAddress(emailAddressModel);
            // Only success, error text and the posted address go back, so the page can report
            // which address was added.
            var jsonResult = new { result.IsSuccess, result.ErrorDesc, EmailAddress = emailAddressModel.EmailAddress };
            return Json(jsonResult, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("MailDomains-AddMailDomain", PermissionActions.Alert)]
        public ActionResult DeleteEmailAddress(int mailDomainId, int mailBoxId, string emailAddress)
        {
            // An alias has no id here; it is found by domain, mailbox and the address text
            // together.
            var result = mailDomainServiceClient.DeleteMailboxAlias(mailDomainId, mailBoxId, emailAddress);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddDistributionList(int distributionListId = 0, int mailDomainId = 0)
        {
            var viewModel = new DistributionListModel();
            // The new list's domain id and name are set up front; a domain that is not found
            // leaves the name null.
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailDomainName = mailDomainServiceClient.GetMailDomainDetails(mailDomainId)?.MailDomainName;
            return View(viewModel);
        }

        [HttpPost]

        public ActionResult SetDistributionList(DistributionListModel distributionListModel)
        {
            var result = mailDomainServiceClient.SetDistributionList(distributionListModel);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult DistributionListIndex(int mailDomainId, string mailDomainName)
        {
            // The domain id and name come from the link that opened the page and are passed on to
            // the list and add actions.
            var viewModel = new DistributionListListModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailDomainName = mailDomainName;
            return View(viewModel);
        }


        public PartialViewResult ListAllDistributionList(DistributionListSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListDistributionList(searchModel);
            // A null service answer renders an empty list model that keeps the domain id.
            return PartialView("_ListDistributionLists", result ?? new DistributionListsModel { MailDomainId = searchModel.MailDomainId });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("MailDomains-AddMailDomain", PermissionActions.Alert)]
        public ActionResult DeleteDistributionList(int mailDomainId, string listName)
        {
            // A distribution list is found by its name within the domain, not by a numeric id.
            var result = mailDomainServiceClient.DeleteDistributionList(mailDomainId, listName);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditDistributionList(int distributionListId = 0, int mailDomainId = 0, string listName = "")
        {
            // The list is loaded by domain id and list name.
            var viewModel = mailDomainServiceClient.GetDistributionListDetails(mailDomainId, listName);
            return View("EditDistributionList", viewModel);
        }

        [HttpPost]

        public ActionResult UpdateDistributionList(DistributionListModel distributionListModel)
        {
            var result = mailDomainServiceClient.UpdateDistributionList(distributionListModel);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        public JsonResult GetServerInfo(int serverId, string providersList)
        {
            // Returns the server's IP as ProvisioningHost (null when the server is not found) and
            // sends serverId and providersList back unchanged.
            var result = new ServersServiceClient().GetServerDetail(serverId);
            return Json(new
            {
                ServerId = serverId,
                ProvisioningHost = result == null ? null : result.ServerIp,
                ProvidersList = providersList
            }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The servers holding the role of that system name (MLS mail, DNS).
        /// </summary>
        private List<BRARENEX.Web.Models.Servers.ServerModel> ServersOf(string roleName)
        {
            // A null answer or a null server list becomes an empty list, so the view always has a
            // list to render; at most one page of 100 servers is requested.
            return (new ServersServiceClient().GetAllServers(new BRARENEX.Web.Models.Servers.ServersSearchModel { ServerRole = roleName, PageSize = 100 })?.Servers
                    ?? new List<BRARENEX.Web.Models.Servers.ServerModel>()).ToList();
        }

        /// <summary>
        /// The posted form's errors, as one text.
        /// </summary>
        private string ModelErrors()
        {
            // Messages are joined with single spaces, e.g. "Name is required" and "Server is
            // required" become "Name is required Server is required"; with no errors the text is
            // empty.
            return string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
        }
    }
}
