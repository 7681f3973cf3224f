/*
 * Serves the SharePoint group screens for one site: listing groups, adding, editing and deleting a
 * group, viewing and adding members, and saving a group's roles. Every action delegates to the
 * single SharePointGroupsServiceClient created in the constructor. Page and partial actions put
 * their results and helper values into the model, ViewBag or ViewData. The POST actions return the
 * service response as JSON. Some lookups work by site id plus group name rather than group id, so
 * GetGroupMembers first fetches the group detail to get those two values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.SharePoint;
using System.Data.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets concurrent requests from the same session run without taking
    /// the exclusive session lock; actions can read session values, but any writes are not kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]

    public class SharePointGroupsController : BaseController
    {
        /// <summary>
        /// Assigned once in the constructor; every action in this controller calls the service
        /// through this instance.
        /// </summary>
        private readonly SharePointGroupsServiceClient _sharePointGroupsServiceClient = null;

        public SharePointGroupsController()
        {
            _sharePointGroupsServiceClient = new SharePointGroupsServiceClient();
        }

        /// <summary>
        /// SharePoint Groups listing view based on the selected site
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int siteId, string organizationName)
        {
            ViewBag.Title = "SharePoint Groups";
            ViewBag.OrganizationName = organizationName;
            ViewBag.siteId = siteId;
            // Stores the site and organization only for the List view to use; no group data is
            // fetched here.
            return View("List");
        }

        /// <summary>
        /// Partial view for SharePointGroups Grid
        /// </summary>
        public PartialViewResult ListSharePointGroups(SharePointGroupSearchModel searchModel)
        {
            // The search model is bound from the request and passed straight to the service; the
            // result becomes the model of the partial view named after this action.
            SharePointGroupListModel SharePointGroupModelList = _sharePointGroupsServiceClient.GetAllGroups(searchModel);
            return PartialView(SharePointGroupModelList);
        }

        /// <summary>
        /// Add View for Groups
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("SharePointGroup-AddSharePointGroup", PermissionActions.Alert)]
        public ViewResult AddSharePointGroup(int siteId)
        {
            var model = new SharePointGroupModel();
            model.SPSiteId = siteId;
            // Back link to the listing for the same site, so a siteId of 7 gives
            // "/SharePointGroups/?siteId=7".
            ViewBag.ListUrl = "/SharePointGroups/?siteId=" + siteId;
            ViewBag.EnableEditForm = true;
            return View("Add", model);
        }

        /// <summary>
        /// [HttpPost] Add spgroup.
        /// </summary>
        /// <returns>Returns JSON with acknowledgment message</returns>
        [HttpPost]
        public ActionResult SaveSharePointGroup(SharePointGroupModel inputModel)
        {
            var response = _sharePointGroupsServiceClient.AddGroup(inputModel);
            // The service response is serialized unchanged for the client script.
            return Json(response);
        }

        /// <summary>
        /// [HttpPost] Update spgroup.
        /// </summary>
        /// <returns>Returns JSON with acknowledgment message</returns>
        [HttpPost]
        public ActionResult UpdateSharePointGroup(SharePointGroupModel inputModel)
        {
            var response = _sharePointGroupsServiceClient.UpdateSharePointGroup(inputModel);
            return Json(response);
        }

        /// <summary>
        /// View for Group Members and Roles
        /// </summary>

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetGroupMembers(int id, string formId = "")
        {
            int sharePointGroupId = id;
            // Members and roles are looked up by site id and group name, so the group detail is
            // fetched first to turn the numeric id into those two values.
            var sharePointGroup = _sharePointGroupsServiceClient.GetGroupDetail(sharePointGroupId);
            var sharePointGroupMembers = _sharePointGroupsServiceClient.GetSharePointGroupMembers(sharePointGroup.SPSiteId, sharePointGroup.GroupName);
            // RecipientsList is only set when the group has at least one member; otherwise the key
            // stays unset. Members alice and bob give ["alice","bob"].
            if (sharePointGroupMembers?.SPUsers != null && sharePointGroupMembers.SPUsers.Count > 0)
            {
                ViewData["RecipientsList"] = sharePointGroupMembers.SPUsers.Select(user => user.UserName).ToArray();
            }

            ViewBag.SharePointRolesForGroup = _sharePointGroupsServiceClient.GetSharePointGroupRoles(sharePointGroup.SPSiteId, sharePointGroup.GroupName);
            ViewBag.SharePointGroupId = sharePointGroupId;
            ViewBag.FormId = formId;
            return View("_ListGroupMembers");
        }

        /// <summary>
        /// Partial view for Group Members Listing
        /// </summary>

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListGroupMembers(UserMailboxRecipientsModel recipientsModel)
        {
            var model = _sharePointGroupsServiceClient.GetSharePointGroupMembers(recipientsModel.SiteId, recipientsModel.GroupName);
            return PartialView("_GroupMemberList", model);
        }

        /// <summary>
        ///  Edit Sharepoint groups
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditSharePointGroup(string groupname, int spsiteId)
        {
            // SPSiteId is overwritten with the requested site id, so the edit form carries the
            // site the user came from whatever the detail contains.
            var sharePointGroupModel = _sharePointGroupsServiceClient.GetGroupDetail(groupname, spsiteId);
            sharePointGroupModel.SPSiteId = spsiteId;
            ViewBag.HideTitle = true;
            ViewBag.ShowRights = false;
            return View("Edit", sharePointGroupModel);
        }

        /// <summary>
        ///  Add Recipients to Sharepoint Group Member Add screen
        /// </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetRecipients(int siteId)
        {
            // Cleared so the recipients view starts with no preselected user names.
            ViewData["RecipientsList"] = null;
            // Passes a null group name instead of a specific group, which is what separates this
            // call from the member lookups.
            var recipientModel = _sharePointGroupsServiceClient.GetSharePointGroupMembers(siteId, null);
            ViewBag.SiteId = siteId;
            return View("_ListRecipients", recipientModel);
        }

        /// <summary>
        /// Recipients listing for the member add screen.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListRecipients(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            // The bound criteria are kept as a JSON string in ViewData so the view receives the
            // exact filter that produced this list.
            var criteria = JsonConvert.SerializeObject(userMailboxRecipientsModel);
            ViewData["SelectCriteria"] = criteria;
            var usermailboxrecipientsmodel = _sharePointGroupsServiceClient.GetSharePointGroupMembers(userMailboxRecipientsModel.SiteId, userMailboxRecipientsModel.GroupName);
            return View("_ListAddedRecipients", usermailboxrecipientsmodel);

        }


        /// <summary>
        /// Process Delete for Sharepoint Groups
        /// </summary>
        [HttpPost]
        public ActionResult DeleteSharePointGroup(string groupName, int spsiteId)
        {
            // Deletion is keyed by group name and site id; the service result goes back as JSON.
            var deleteModel = _sharePointGroupsServiceClient.DeleteSite(groupName, spsiteId);
            return Json(deleteModel);
        }

        /// <summary>
        /// [Post] SaveSharePointGroupMembers
        /// </summary>
        [HttpPost]
        public ActionResult SaveSharePointGroupMembers(UserMailboxRecipientsModel memberRecipients)
        {

            var response = new StatusModel();
            // The service is only called when at least one address was posted; otherwise a new,
            // unfilled StatusModel is returned.
            if (memberRecipients.RecipientsAddresses != null && memberRecipients.RecipientsAddresses.Count > 0)
            {
                // Each posted address becomes one member whose UserLogin is that address, so
                // ["a","b"] produces two members for the given site and group.
                response = _sharePointGroupsServiceClient.AddSharePointGroupMembers(new SharePointGroupMemberListModel
                {
                    SiteId = memberRecipients.SiteId,
                    GroupName = memberRecipients.GroupName,
                    SharePointGroupMembers = memberRecipients.RecipientsAddresses.Select(login => new SharePointGroupMemberModel { UserLogin = login }).ToList()
                });
            }
            // Unlike the other POST actions, the response is wrapped in a Data property, so the
            // client reads result.Data.
            return Json(new { Data = response });
        }


        /// <summary>
        /// [Post] Save group roles
        /// </summary>
        [HttpPost]
        public ActionResult SaveSharePointRoles(SharePointRoleListModel model)
        {
            // The roles model is forwarded unchanged to the service, and its response goes back as
            // JSON.
            var response = _sharePointGroupsServiceClient.UpdateSharePointGroupRoles(model);
            return Json(response);
        }

    }
}
