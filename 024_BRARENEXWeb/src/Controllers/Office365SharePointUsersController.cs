/*
 * Serves pages, partial lists and JSON for managing the users of a SharePoint site in an Office365
 * tenant, passing each request on to one service client whose endpoint is set at construction.
 * Adding a user spans requests: ListRecipients stores in TempData the tenant's users not yet in
 * SharePoint, the tenant id and the site groups. SaveSharePointUser later reads the tenant id and
 * user list back to fill the model before saving. ListRecipients must therefore run before a save
 * in the same session, and GetRecipients clears the stored groups when a new browse starts.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.SharePoint;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.SessionState;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Represents the Office365 Share Point Users Controller Operations
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class Office365SharePointUsersController : BaseController
    {
        #region private declaration

        /// <summary>
        /// holds the office365 SP User service client
        /// </summary>
        private readonly Office365SharePointUsersServiceClient _office365SharePointUsersServiceClient;
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public Office365SharePointUsersController()
        {

            this._office365SharePointUsersServiceClient = new Office365SharePointUsersServiceClient();
            // The client's configured address is replaced with the URL resolved from the Api
            // settings, so every call in this controller goes to that endpoint.
            this._office365SharePointUsersServiceClient.Endpoint.Address = Api.GetUrl(Api.Office365SharePointUser.Url);


        }

        /// <summary>
        /// Returns the office365 Sharepoint Users list view
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int siteId, string organizationName)
        {
            // The organization name travels in ViewBag because the list model carries only the
            // site id.
            ViewBag.OrganizationName = organizationName;
            return View("Office365SharePointUsers/List", new SharePointUsersList() { SiteId = siteId });
        }

        /// <summary>
        /// Get the User Model
        /// </summary>
        /// <returns></returns>
        public PartialViewResult ListOffice365SharePointUsers(SharePointUsersSearchModel searchModel)
        {
            // Page numbers of zero or below are sent as 1, so a first request with CurrentPage 0
            // fetches page 1 and CurrentPage 3 fetches page 3; page size and site id pass through
            // unchanged.
            return PartialView("Office365SharePointUsers/_ListOffice365SharePointUser", _office365SharePointUsersServiceClient.GetOffice365SharePointUsers(searchModel.PageSize, searchModel.SiteId, (searchModel.CurrentPage > 0 ? searchModel.CurrentPage : 1)));
        }

        /// <summary>
        /// Returns the Add Office365 Users View
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSharePointUser(int siteId)
        {
            return View("Office365SharePointUsers/Manage", new Office365SharePointUserModel { SiteId = siteId });
        }
        /// <summary>
        /// Save or edit sharepoint user
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveSharePointUser(Office365SharePointUserModel inputModel)
        {
            if (ModelState.IsValid)
            {
                // Peek reads the tenant id stored by ListRecipients without marking it for
                // removal, so it is still there if this save fails and is retried.
                inputModel.TenantId = TempData.Peek(Keys.Office365Tenant).ToString();

                //Get UPN
                inputModel.UPN = TempData[Keys.Office365Users] != null && ((IList<Office365UserModel>)TempData[Keys.Office365Users]).Count > 0
                 ? ((IList<Office365UserModel>)TempData[Keys.Office365Users]).Where(i => i.MSOLId == inputModel.CurrentMicrosoftGraphId).FirstOrDefault().EmailAddress.ToString() : string.Empty;

                //Get UPN owner
                inputModel.UPNOwner = TempData[Keys.Office365Users] != null && ((IList<Office365UserModel>)TempData[Keys.Office365Users]).Count > 0
                 ? ((IList<Office365UserModel>)TempData[Keys.Office365Users]).Where(i => i.MSOLId == inputModel.CurrentMicrosoftGraphId).FirstOrDefault().EmailAddress.ToString() : string.Empty;


                // UPN and UPNOwner above are filled the same way. Both become the email of the
                // stored tenant user whose MSOLId equals CurrentMicrosoftGraphId, or an empty
                // string when no non-empty user list is stored.
                var result = _office365SharePointUsersServiceClient.InsertUpdateOffice365SharePointUser(inputModel);
                // The service message is added to ModelState before the result is checked. On
                // failure this error makes ModelState invalid, so the final response reports it.
                ModelState.AddModelError("SaveError", result.ResultMessages);

                // A positive ResultCode counts as success; the tenant id is then dropped, so a
                // later save needs a fresh ListRecipients call.
                if (result.ResultCode > 0)
                {
                    TempData.Remove(Keys.Office365Tenant);
                    return Json(new { HasError = false, Message = string.Empty, });
                }
            }
            // Reached on invalid input or a failed save, where only the tenant id is kept for the
            // next request.
            TempData.Keep(Keys.Office365Tenant);
            // HasError is true whenever ModelState is invalid, and Message is the first error
            // found, such as the service message added above or a validation error.
            return Json(new { HasError = ModelState.IsValid == false, Message = ModelState.Values.SelectMany(E => E.Errors.Select(I => I.ErrorMessage)).FirstOrDefault(), });
        }

        /// <summary>
        /// Delete SharePointUser
        /// </summary>
        /// <param name="spuserId"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult DeleteSharePointUser(int spuserId, int siteId)
        {
            // The service result is returned as JSON as it is, with no mapping.
            return Json(_office365SharePointUsersServiceClient.DeleteOffice365SharePointUser(spuserId, siteId));
        }

        /// <summary>
        /// Get the Users Model
        /// </summary>
        /// <returns></returns>
        public JsonResult GetOffice365SharePointUsers(int organizationId)
        {
            // AllowGet is needed because MVC refuses JSON responses to GET requests by default;
            // the same holds for the group lookup below.
            return Json(_office365SharePointUsersServiceClient.GetOffice365SharePointUsersDetailsNotInSharePoint(organizationId), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Get the Groups Models
        /// </summary>
        /// <returns></returns>
        public JsonResult GetOffice365SharePointUserGroups(int siteId)
        {
            return Json(_office365SharePointUsersServiceClient.GetOffice365SharePointGroups(siteId), JsonRequestBehavior.AllowGet);
        }


        #region Get Recipients
        /// <summary>
        /// Gets the Recipients for the given organizationId and return 
        /// the View accordingly 
        /// </summary>
        /// <param name="organizationId"> contains the organization Id</param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetRecipients(int organizationId)
        {
            // Clears the group list stored by an earlier ListRecipients call; the next
            // ListRecipients stores it again for the chosen site.
            TempData.Remove("Office365SharePointUserGroup");
            return View("Office365SharePointUsers/AddUsersFromTenant", new UserMailboxRecipientsModel { OrganizationId = organizationId });
        }

        /// <summary>
        /// Gets the default List of Recipients
        /// </summary>
        /// <param name="userMailboxRecipientsModel"></param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListRecipients(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {

            //Get UPN
            TempData[Keys.Office365Users] = _office365SharePointUsersServiceClient.GetOffice365SharePointUsersDetailsNotInSharePoint(userMailboxRecipientsModel.OrganizationId);

            //The tenant the users are picked in
            TempData[Keys.Office365Tenant] = userMailboxRecipientsModel.OrganizationId;

            //Get SharePoint User Group
            TempData["Office365SharePointUserGroup"] = _office365SharePointUsersServiceClient.GetOffice365SharePointGroups(userMailboxRecipientsModel.SiteId);

            // The three TempData entries above are replaced on every listing, so they reflect the
            // most recent organization and site browsed, while the recipients shown come from a
            // separate service call.
            return PartialView("Office365SharePointUsers/_ListExchangeModel", _office365SharePointUsersServiceClient.GetOffice365UserMailboxRecipients(userMailboxRecipientsModel));
        }
        #endregion
    }
}
