/*
 * An MVC controller that lets users browse, create, update and delete the SharePoint groups of one
 * site, manage each group's members, and save the group's roles. Every action goes through a
 * single service client. A null result, or a result without spResponse, is treated as "no data"
 * rather than as an error. Write actions post a message through Success, Error or Warning and then
 * redirect. After a save, update or role change they usually redirect to EditSharePointGroup, and
 * after a delete they redirect to Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets requests from the same session run concurrently, but the
    /// actions cannot write to the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class Office365SharePointGroupsController : BaseController
    {
        /// <summary>
        /// Holds the client that serves every action. MVC creates a new controller for each
        /// request, so each request gets a new client.
        /// </summary>
        private readonly Office365SharePointGroupsServiceClient _serviceClient;
        
        public Office365SharePointGroupsController()
        {
            _serviceClient = new Office365SharePointGroupsServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int siteId, string organizationName)
        {
            // When there is no usable response, View() is rendered with a null model, so the view
            // has to cope with a missing list.
            var model = _serviceClient.GetSharePointGroups(siteId);
            if (model != null && model.spResponse!=null)
                return View(model.spResponse.ListItems.ToList());
            else
                return View();
        }

        public PartialViewResult ListSharePointGroups(SharePointGroupSearchModel searchModel)
        {
            SetActivationTabTitle("group", "Groups");
            var model = _serviceClient.GetSharePointGroups(searchModel.SiteId);
            if (model != null && model.spResponse != null)
            {
                var viewModel = model.spResponse.ListItems.ToList();
                List<SharePointGroupModel> filteredRecords = new List<SharePointGroupModel>();
                // The search is a case-insensitive substring match on Title. Groups with a null
                // Title are dropped only when search text is given.
                if (!string.IsNullOrEmpty(searchModel.searchTxt))
                {
                    filteredRecords = viewModel.Where(
                        x => (x.Title != null && x.Title.ToLower().Contains(searchModel.searchTxt.ToLower()))
                    ).ToList();
                }
                else
                {
                    filteredRecords = viewModel;
                }
                // TotalRecords counts the filtered rows before paging. For example, with 25
                // matches, jTStartIndex 20 and jTPageSize 10, StartRecord is 21 and EndRecord is
                // 30, clamped to 25. Skip(20).Take(10) then returns 5 rows.
                ViewBag.TotalRecords = filteredRecords.Count;
                ViewBag.StartRecord = searchModel.jTStartIndex + 1;
                ViewBag.EndRecord = searchModel.jTStartIndex + Convert.ToInt32(searchModel.jTPageSize);
                if (ViewBag.EndRecord > ViewBag.TotalRecords)
                    ViewBag.EndRecord = ViewBag.TotalRecords;
                filteredRecords = filteredRecords.Skip(searchModel.jTStartIndex).Take(searchModel.jTPageSize).ToList();
                return PartialView("_ListSharePointGroups", filteredRecords);
            }
            else
            {
                // The partial view receives an empty list instead of null, so it renders an empty
                // table.
                List<SharePointGroupModel> emptyModel = new List<SharePointGroupModel>();
                return PartialView("_ListSharePointGroups", emptyModel);
            }
                
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSharePointGroup(int siteId)
        {
            Office365SharePointGroupModel inputModel = new Office365SharePointGroupModel();
            // Only the site id is prefilled; the form supplies the rest.
            inputModel.SPSiteId = siteId;
            return View(inputModel);
        }

        [HttpPost]
        public ActionResult SaveSharePointGroup(Office365SharePointGroupModel inputModel)
        {
            // A null result counts as failure. On success the edit page is keyed by the new
            // GroupName. That value binds to the groupname parameter because MVC binding ignores
            // case.
            var result = _serviceClient.SaveSharePointGroups(inputModel);
            if (result != null)
            {
                Success(MessageConstants.SAVED, true);
                return RedirectToAction("EditSharePointGroup", new { groupName = inputModel.GroupName, spsiteId = inputModel.SPSiteId });
            }
            else
            {
                Error(MessageConstants.SAVE_FAILED, true);
                return RedirectToAction("AddSharePointGroup", new { siteId = inputModel.SPSiteId });
            }
        }

        [HttpPost]
        public ActionResult UpdateSharePointGroup(SharePointGroupModel inputModel)
        {
            // The update goes through the same SaveSharePointGroups call, here with a
            // SharePointGroupModel whose Title serves as the group name.
            var result = _serviceClient.SaveSharePointGroups(inputModel);
            if (result != null)
            {
                Success(MessageConstants.UPDATED, true);
                return RedirectToAction("EditSharePointGroup", new { groupName = inputModel.Title, spsiteId = inputModel.SPSiteId });
            }
            else
            {
                Error(MessageConstants.UPDATE_FAILED, true);
                // Both outcomes return to the same edit page; only the message differs.
                return RedirectToAction("EditSharePointGroup", new { groupName = inputModel.Title, spsiteId = inputModel.SPSiteId });
            }
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetGroupMembers(int id, string formId = "")
        {
            SetActivationTabTitle("members", "Members");
            // The content form id is set only for a non-empty formId other than "Members".
            if (formId != "Members" && formId != "")
                SetRequestContentFormId(formId);
            ViewBag.rightNavId = "rightSideMenu";
            return View();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListGroupMembers(UserMailboxRecipientsModel recipientsModel)
        {
            RetainViewDataFromContentRequest();
            var model = _serviceClient.GetSharePointGroupMembers(recipientsModel.SiteId, recipientsModel.GroupName);
            // The view gets the site id through ViewBag because the member list itself does not
            // carry it.
            ViewBag.spSiteId = recipientsModel.SiteId;
            if (model != null && model.spResponse != null)
                return View(model.spResponse.ListItems.ToList());
            else
                return View();

        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditSharePointGroup(string groupname, int spsiteId)
        {
            UserMailboxRecipientsModel inputModel = new UserMailboxRecipientsModel();
            var members = _serviceClient.GetSharePointGroupMembers(spsiteId, groupname);
            if (members != null && members.spResponse != null)
                inputModel.selectedData = members.spResponse.ListItems.ToDictionary(x => x.Id, x => x.Title);
            inputModel.SiteId = spsiteId;
            var result = _serviceClient.GetSharePointGroups(spsiteId);
            if (result != null && result.spResponse != null)
            {
                // The group is the first one whose Title matches groupname exactly, including
                // case. If none matches, model is null and the view gets a null model.
                SharePointGroupModel model = result.spResponse.ListItems.ToList().Where(x => x.Title == groupname).ToList().FirstOrDefault();
                // the roles the group holds are the ones ticked
                if (model != null)
                    model.SelectedRoles = (_serviceClient.GetSharePointGroupRoles(spsiteId, groupname)?.SharePointRoles ?? new List<SharePointRoleModel>()).Select(r => r.RoleName).ToList();
                return View(model);
            }
            else
                return View();
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetRecipients(int siteId, string formId = "")
        {
            SetActivationTabTitle("members", "Members");
            // When a formId is given, it drives both the header tab and the request content form
            // id, and view data from the content request is kept. Otherwise the "members" header
            // tab is used.
            if (formId != "")
            {
                SetHeaderActiveTab(formId);
                SetRequestContentFormId(formId);
                RetainViewDataFromContentRequest();
            }
            else
            {
                SetHeaderActiveTab("members");
            }

            ViewBag.rightNavId = "rightSideMenu";
            return View();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListRecipients(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            // Loads the same group list that Index shows for the site.
            var model = _serviceClient.GetSharePointGroups(userMailboxRecipientsModel.SiteId);
            if (model != null && model.spResponse != null)
                return View(model.spResponse.ListItems.ToList());
            else
                return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteSharePointGroup(string groupName, int spsiteId)
        {
            // The anti-forgery attribute rejects posts that lack a valid token. Whatever the
            // outcome, the user returns to the site's group index.
            var result = _serviceClient.DeleteSharePointGroup(spsiteId, groupName);
            if (result != null)
            {
                Success(MessageConstants.USERPRINCIPALNAME_DELETED, true);
                return RedirectToAction("Index", new { siteId = spsiteId });
            }
            else
            {
                Error(MessageConstants.USERPRINCIPALNAME_NOT_DELETED, true);
                return RedirectToAction("Index", new { siteId = spsiteId });
            }
        }

        [HttpPost]
        public ActionResult SaveSharePointGroupMembers(UserMailboxRecipientsModel memberRecipients)
        {
            try
            {
                // Current member titles are gathered so entries that match one can be skipped.
                // With no response the array stays empty and nothing is skipped.
                var allMembers = _serviceClient.GetSharePointGroupMembers(memberRecipients.SiteId, memberRecipients.GroupName);
                string[] existingRecipients = new string[] { };
                if (allMembers != null && allMembers.spResponse != null)
                    existingRecipients = allMembers.spResponse.ListItems.ToList().Select(x => x.Title).ToList().ToArray();
                bool result = false;
                List<UserMailboxRecipientsModel> newRecipientList = new List<UserMailboxRecipientsModel>();

                // recipientEmails holds entries separated by "|||", each of the form "id->title".
                // An entry is skipped only when the whole entry text equals an existing member
                // title.
                foreach (var recipients in memberRecipients.recipientEmails.Split(new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries).ToArray().Where(
                     recipients => !existingRecipients.Contains(recipients)))
                {
                    if (!string.IsNullOrEmpty(recipients))
                    {
                        UserMailboxRecipientsModel recipientsModel = new UserMailboxRecipientsModel();
                        recipientsModel.SiteId = memberRecipients.SiteId;
                        recipientsModel.GroupName = memberRecipients.GroupName;
                        // For an entry such as "9->Bob", Id becomes 9 and recipientEmails becomes
                        // "Bob". A non-numeric id or a missing "->" throws, and the catch block
                        // below handles it.
                        recipientsModel.Id = Convert.ToInt32(recipients.Split(new[] { "->" }, StringSplitOptions.None)[0]);
                        recipientsModel.recipientEmails = recipients.Split(new[] { "->" }, StringSplitOptions.None)[1];
                        newRecipientList.Add(recipientsModel);
                    }


                }

                // If there are no new entries, the service is not called and the save counts as a
                // success that shows a warning instead.
                if (newRecipientList != null && newRecipientList.Count > 0)
                    result = this._serviceClient.SaveSharePointGroupMembers(newRecipientList);
                else
                    result = true;

                if (result)
                {
                    if (newRecipientList != null && newRecipientList.Count > 0)
                        Success(MessageConstants.RECIPIENT_SAVED, true);
                    else
                        Warning(MessageConstants.NORECIPIENT_SAVED, true);
                    // The fragment is a new GUID each time, so every redirect URL is different.
                    // Browsers do not send the fragment to the server.
                    string requestId = Guid.NewGuid().ToString();
                    // groupName and siteId bind to the GroupName and SiteId properties of the
                    // model that ListGroupMembers takes.
                    return Redirect(Url.Action("ListGroupMembers", "Office365SharePointGroups", new { groupName = memberRecipients.GroupName, siteId = memberRecipients.SiteId, formId = "Members" }) + "#" + requestId);
                }
                else
                {
                    Error(MessageConstants.RECIPIENT_NODATA, true);
                    // A failed save returns to the recipient browser with formId "Browse" and
                    // keeps the site and group in the route.
                    return Redirect(Url.Action("GetRecipients", "Office365SharePointGroups", new { id = memberRecipients.GroupName, siteId = memberRecipients.SiteId, groupName = memberRecipients.GroupName, formId = "Browse" }));
                }
            }
            catch
            {
                // Any exception from parsing the entries or from the service calls ends here, and
                // the user is sent back to the recipient browser.
                Error(MessageConstants.RECIPIENT_NODATA, false);
                return Redirect(Url.Action("GetRecipients", "Office365SharePointGroups", new { id = memberRecipients.GroupName, siteId = memberRecipients.SiteId, groupName = memberRecipients.GroupName, formId = "Browse" }));
            }
        }

        [HttpPost]
        public ActionResult SaveSharePointRoles(SharePointRoleListModel model)
        {
           
            try
            {
                string mailboxes = "\"" + string.Join("\",\"", model.SelectedRoles.ToArray()) + "\"";
                // The service reports success as a bool. Either way, the user lands on the group's
                // edit page.
                var result = this._serviceClient.SaveSharePointRoles(model);
                if (result)
                {
                    Success(MessageConstants.SAVED, true);
                }
                else
                {
                    Error(MessageConstants.RECIPIENT_NODATA, true);
                }
                return RedirectToAction("EditSharePointGroup", new { groupname = model.GroupName, spsiteId = model.SiteId });
            }
            catch
            {
                Error(MessageConstants.RECIPIENT_NODATA, false);
            }
            // Reached only after an exception. The user is sent to the same edit page, with the
            // message posted through the false flag.
            return RedirectToAction("EditSharePointGroup", new { groupname = model.GroupName, spsiteId = model.SiteId });
        }

    }
}
