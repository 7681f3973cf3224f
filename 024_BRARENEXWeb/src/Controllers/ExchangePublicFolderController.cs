/*
 * Serves the pages, partial views and JSON endpoints for managing Exchange public folders:
 * listing, creating, deleting, mail-enabling, general and advanced properties, email addresses,
 * accepted and rejected senders, forwarding and per-user permissions. Each action calls one of the
 * service clients created in the constructor and shapes the reply into a view model or combobox
 * options. Outcomes are reported through the inherited Noticifications list with
 * SuccessNotification or ErrorNotification, usually by returning the _Notification partial or a
 * JSON object with an Error flag. A successful add stores the new id in TempData and redirects to
 * SetPublicFolderPermissions, so setting permissions is the next step. The sender and forwarding
 * editors load recipients with Getrecipients, split the folder's comma-separated address strings
 * into selected lists, and post back through the matching Save actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Resource;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Extensions;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Enums.ControllerNotification;
using BRARENEX.Web.Extensions;
using BRARENEX.Web.Resources;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Exchange PublicFolder Controller
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public partial class ExchangePublicFolderController : BaseController
    {
        private readonly ExgMailDomainServiceClient _exgMailDomainServiceClient;
        /// <summary>
        /// Client for folder creation and deletion, property reads and updates, sender lists,
        /// forwarding, email-address changes, and permission reads and updates.
        /// </summary>
        private readonly ExchangePublicFolderServiceClient _exchangePublicFolderServiceClient;
        /// <summary>
        /// Client that supplies recipient lists, public-folder mailbox servers and the
        /// organization's active mailbox, and that carries the mail enable/disable call.
        /// </summary>
        private readonly ExgMailboxServiceClient _exgMailboxServiceClient;

        /// <summary>
        /// Creates every client with its parameterless constructor, so each controller instance
        /// gets its own set and none is injected.
        /// </summary>
        public ExchangePublicFolderController()
        {
            _exgMailDomainServiceClient = new ExgMailDomainServiceClient();
            _exchangePublicFolderServiceClient = new ExchangePublicFolderServiceClient();
            _exgMailboxServiceClient = new ExgMailboxServiceClient();
        }

        #region PublicFolder Dashboard
        /// <summary>
        /// Widget page with New CallOut Notification "Fly Out Widget"
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult PublicFolderDashboard(int publicFolderId)
        {
            // Renders the dashboard by explicit view name with no model; the LayoutInjecter
            // attribute above picks the detail layout.
            return View("PublicFolderDashboard");
        }
        #endregion
        //
        // GET: /ExchangePublicFolder/
        /// <summary>
        /// Publicfolders index page.
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName = "")
        {

            return View();
        }

        /// <summary>
        /// List Publicfolder
        /// </summary>
        /// <param name="publicFolderSearch"></param>
        /// <returns></returns>
        public PartialViewResult ListPublicFolders(ExchangePublicFolderSearchModel publicFolderSearch)
        {
            // Noticifications belongs to the base controller and may be null on a fresh request,
            // so it is created before the failure branch appends to it.
            if (Noticifications == null)
                Noticifications = new List<Notification>();

            if (publicFolderSearch != null)
            {
                // The search is stamped with the caller's id before PrepareListViewModel runs, so
                // the listing is built for the logged-in user whatever UserId the client posted.
                publicFolderSearch.UserId = this.LoggedInUserId;

                // PrepareListViewModel receives the same instance that is then handed to the
                // partial as its model.
                PrepareListViewModel(publicFolderSearch);
                return PartialView("ListExchangePublicFolders", publicFolderSearch);
            }
            else
            {
                // A null search means model binding produced no object; a generic failure
                // notification is queued and the list partial is still rendered.
                Noticifications.Add(NotificationHelper.PrepareNotification(false, false));
                ErrorNotification(Noticifications);
                return PartialView("ListExchangePublicFolders", publicFolderSearch);
            }
        }
        /// <summary>
        /// Get publicFolder types
        /// </summary>
        /// <returns></returns>
        public JsonResult GetPublicFolderTypes()
        {
            // Folder roles for the logged-in user become combobox options; a null reply is swapped
            // for an empty list, so the client receives a JSON array either way.
            var roles = _exchangePublicFolderServiceClient.GetPublicFolderRoles(this.LoggedInUserId);
            if (roles == null)
                roles = new List<TypeItemModel>();

            // Every option is marked IsSelected and the numeric Id is sent as a string; a role
            // with Id 3 and DisplayName "Owner" becomes Value "3", DisplayName "Owner". AllowGet
            // is needed because MVC refuses to return JSON to a GET request without it.
            return Json(
                            roles.Select(role => new AyncComboboxDataOptionModel() { Value = role.Id.ToString(), DisplayName = role.DisplayName, IsSelected = true }),
                            JsonRequestBehavior.AllowGet
                        );
        }

        public JsonResult GetPublicFolderMailboxes(int serverRoleId, int userId, string organizationMSOLId = "", int organizationId = 0)
        {
            // Looks up public-folder mailbox servers for the given server role, user and
            // organization; organizationId is 0 when the caller omits it.
            var role = _exgMailboxServiceClient.GetExchangePublicFolderMailboxServers(serverRoleId, userId, organizationId);

            if (role == null)
                role = new List<ExchangePfMailboxModel>();

            // Each server becomes an option whose Value is ServerName and whose label is
            // NodeDetail, all marked selected; a null reply gives an empty array.
            return Json(
                            role.Select(r => new AyncComboboxDataOptionModel() { Value = r.ServerName.ToString(), DisplayName = r.NodeDetail, IsSelected = true }),
                            JsonRequestBehavior.AllowGet
                        );
        }

        #region AddPublicFolder -- Post
        /// <summary>
        /// add publicfolder
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [ValidateRights("ExchangePublicFolder-AddExchangePublicFolder", PermissionActions.Alert)]
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddPublicFolder(int organizationId)
        {
            // Starts a blank model that carries only the organization, so the form posts the
            // organization back together with the new folder's fields.
            var model = new ExchangePublicFolderModel();
            model.OrganizationId=organizationId;
            this.TempData["PublicFolderId"] = null;//For avoiding the auto save on the click of go button.
            return View("AddExchangePublicFolder", model);
        }

        /// <summary>
        /// Post target of the add form: on any failure it redisplays the same view with the posted
        /// model, and on success it moves on to the permissions page.
        /// </summary>
        [HttpPost]
        public ActionResult AddPublicFolder(ExchangePublicFolderModel model)
        {
            // Validation errors send the form back before any service is called.
            if (!ModelState.IsValid)
                return View("AddExchangePublicFolder", model);
            var pfMailBox = _exgMailboxServiceClient.GetActiveMailbox(model.OrganizationId, true);
            model.PrimaryDomain = pfMailBox?.PrimarySmtpAddress.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries).Last();
            // The service reply carries IsSuccess, the new folder's Id and, on failure, ErrorDesc.
            ExchangePublicFolderModel result = _exchangePublicFolderServiceClient.AddPublicFolder(model);

            // The success message is shown and the list cleared at once, so nothing from this
            // request remains in Noticifications when the failure check below runs.
            if (result != null && result.IsSuccess)
            {
                Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_AddPublicFolder, eNotifyMessage.Insert);
                SuccessNotification(Noticifications, true);
                Noticifications.Clear();
            }

            // A null result or IsSuccess false counts as failure; without an ErrorDesc a generic
            // notification is built, passing the model's IsLargeReport flag to
            // PrepareNotification.
            if (result == null || !result.IsSuccess)
            {
                // the back end's reason where it gave one
                Noticifications.Add(string.IsNullOrEmpty(result?.ErrorDesc) ? NotificationHelper.PrepareNotification(false,model.IsLargeReport) : new Notification(eNotifyMessage.Error.ToString(), result.ErrorDesc));
                ErrorNotification(Noticifications);
                return View("AddExchangePublicFolder", model);
            }
            // The GET add action resets this same TempData key to null, so it holds a value only
            // after a successful add; TempData lasts across the redirect into the next request.
            TempData["PublicFolderId"] = result.Id;
            // Sends the browser to the permissions page for the new folder, passing its id as the
            // publicFolderId route value.
            return RedirectToAction("SetPublicFolderPermissions", "ExchangePublicFolder", new { publicFolderId = result.Id });
        }
        #endregion
        /// <summary>
        /// delete publicfolder
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangePublicFolder-AddExchangePublicFolder", PermissionActions.Alert)]
        public ActionResult DeletePublicFolder(int publicFolderId)
        {
            // Any non-null reply is taken as a successful delete; the outcome reaches the caller
            // only through the _Notification partial.
            var response = _exchangePublicFolderServiceClient.DeletePublicFolder(publicFolderId);

            if (response != null)
            {
                Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_DeletePublicFolder, eNotifyMessage.Delete);
                SuccessNotification(Noticifications,true);
                Noticifications.Clear();
            }
            else
            {
                // ErrorNotification is given whatever Noticifications already holds; this branch
                // adds no entry of its own.
                ErrorNotification(Noticifications);
            }
            return PartialView("_Notification");
        }

        #region Enable/Disable Publicfolder -- Post

        /// <summary>
        /// Enables the public folder.
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier.</param>
        /// <param name="isMailEnabled">if set to <c>true</c> [is mail enabled].</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangePublicFolder-AddExchangePublicFolder", PermissionActions.Alert)]
        public ActionResult EnDisablePublicFolder(int publicFolderId, bool isMailEnabled)
        {
            // Mail enabling goes through the mailbox client, with the logged-in user passed along,
            // not through the public-folder client.
            var publicFolder = _exgMailboxServiceClient.EnableDisablePublicFolder(publicFolderId, isMailEnabled, LoggedInUserId);
            if (publicFolder != null)
            {
                // The flag picks the message: true gives the enabled text and false the disabled
                // text, both shown with the Success type.
                if (isMailEnabled == true)
                {
                    Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_EnabledPublicFolder, eNotifyMessage.Success);
                }
                else
                {
                    Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_DisabledPublicFolder, eNotifyMessage.Success);
                }

                SuccessNotification(Noticifications);
                Noticifications.Clear();
            }
            else
            {
                ErrorNotification(Noticifications);
            }
            return PartialView("_Notification");
        }
        #endregion
        #region Publicfolder emailaddress Accepted senders -- Get/Post
        /// <summary>
        /// Late bind for the publicfolder AcceptedSenders with MailboxRecipients - Multiselect
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult PublicFolderAcceptedSenders(int publicFolderId)
        {
            // One call keyed by the folder id returns the folder's settings in
            // ExchangePublicFolderModel, the candidate MailboxRecipients and RecipientsModel.
            var recipientService = _exgMailboxServiceClient.Getrecipients(publicFolderId);
            // All lists start empty, so the view receives non-null collections even when the
            // service returns null.
            UserMailboxRecipientsModel recipientModel = new UserMailboxRecipientsModel();
            recipientModel.SelectedIds = new List<string>();
            recipientModel.UnSelectedMailboxRecipients = new List<MailboxRecipient>();
            recipientModel.SelectedMailboxRecipients = new List<MailboxRecipient>();
            recipientModel.RecipientModel = new List<ExchangeRecipientsModel>();

            if (recipientService != null)
            {

                if (string.IsNullOrEmpty(recipientService.ExchangePublicFolderModel.AcceptMessagesOnlyFrom) == false)
                {
                    string[] allrecipients = recipientService.ExchangePublicFolderModel.AcceptMessagesOnlyFrom.Split(new char[] { ',' });
                    if (allrecipients != null)
                    {
                        foreach (var recipient in allrecipients)
                        {
                            // Each stored address must match a recipient, because First throws
                            // when none does; the match goes to the selected list and its address
                            // to SelectedIds.
                            recipientModel.SelectedMailboxRecipients.Add(recipientService.MailboxRecipients.First(r => r.PrimarySmtpAddress == recipient));
                            recipientModel.SelectedIds.Add(recipientService.MailboxRecipients.First(r => r.PrimarySmtpAddress == recipient).PrimarySmtpAddress);
                        }
                    }
                }
                // The selected entries are handed to RemoveRange before the remaining recipient
                // list becomes the unselected side of the multiselect.
                recipientService.MailboxRecipients.RemoveRange(recipientModel.SelectedMailboxRecipients);
                recipientModel.UnSelectedMailboxRecipients = recipientService.MailboxRecipients;
                recipientModel.ExchangeAcceptedModel = recipientService.ExchangePublicFolderModel;
                recipientModel.RecipientModel = recipientService.RecipientsModel;
            }
            // The sender editor opens writable; this action always sets IsReadOnly to false.
            ViewBag.IsReadOnly = false;
            return View("ExchangePublicFolderAcceptedSenders", recipientModel);
        }

        /// <summary>
        /// Save the Publicfolder accepted senders
        /// </summary>
        /// <param name="publicFolderAcceptedSender"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SavePublicFolderAcceptedSenders(UserMailboxRecipientsModel publicFolderAcceptedSender)
        {
            // The save reply replaces this model; a null reply from the service selects the error
            // branch below.
            var response = new UserMailboxRecipientsModel();
            if (publicFolderAcceptedSender != null)
            {
                // An empty selection is refused unless AllowEmptyRecipients is true. With
                // AllowEmptyRecipients false and SelectedIds null or of Count 0, the validation
                // message is returned and the service is not called.
                if (publicFolderAcceptedSender.AllowEmptyRecipients == false && (publicFolderAcceptedSender.SelectedIds == null || publicFolderAcceptedSender.SelectedIds.Count < 1))
                {
                    Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_AcceptedSenderValidation, eNotifyMessage.Error);
                    return PartialView("_Notification");
                }
                // The save is attributed to the logged-in user, overwriting any LoggedInUserId
                // that was posted.
                publicFolderAcceptedSender.LoggedInUserId = this.LoggedInUserId;
                response = _exchangePublicFolderServiceClient.SavePublicFolderAcceptedSenders(publicFolderAcceptedSender);
            }
            if (response != null)
            {
                Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_AcceptedSender, eNotifyMessage.Insert);
                SuccessNotification(Noticifications);
                Noticifications.Clear();
            }
            else
            {
                ErrorNotification(Noticifications);
            }

            return PartialView("_Notification");
        }
        #endregion

        #region Publicfolder emailaddress Rejected senders -- Get/Post
        /// <summary>
        /// Late bind for the PublicFolder RejectedSenders with MailboxRecipients - Multiselect
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        public ActionResult PublicFolderRejectedSenders(int publicFolderId)
        {
            // Loads recipients the same way as the accepted-senders page, but the selected side is
            // built from RejectMessagesFrom.
            var recipientService = _exgMailboxServiceClient.Getrecipients(publicFolderId);
            UserMailboxRecipientsModel recipientModel = new UserMailboxRecipientsModel();
            recipientModel.SelectedIds = new List<string>();
            recipientModel.UnSelectedMailboxRecipients = new List<MailboxRecipient>();
            recipientModel.SelectedMailboxRecipients = new List<MailboxRecipient>();
            recipientModel.RecipientModel = new List<ExchangeRecipientsModel>();

            if (recipientService != null)
            {
                if (string.IsNullOrEmpty(recipientService.ExchangePublicFolderModel.RejectMessagesFrom) == false)
                {
                    // RejectMessagesFrom is split on commas without trimming, and each piece must
                    // equal a recipient's PrimarySmtpAddress for First to succeed.
                    string[] allrecipients = recipientService.ExchangePublicFolderModel.RejectMessagesFrom.Split(new char[] { ',' });

                    if (allrecipients != null)
                    {
                        foreach (var recipient in allrecipients)
                        {
                            recipientModel.SelectedMailboxRecipients.Add(recipientService.MailboxRecipients.First(r => r.PrimarySmtpAddress == recipient));
                            recipientModel.SelectedIds.Add(recipientService.MailboxRecipients.First(r => r.PrimarySmtpAddress == recipient).PrimarySmtpAddress);
                        }
                    }
                }
                recipientService.MailboxRecipients.RemoveRange(recipientModel.SelectedMailboxRecipients);
                recipientModel.UnSelectedMailboxRecipients = recipientService.MailboxRecipients;
                recipientModel.ExchangeAcceptedModel = recipientService.ExchangePublicFolderModel;
                recipientModel.RecipientModel = recipientService.RecipientsModel;
            }
            ViewBag.IsReadOnly = false;
            return View("ExchangePublicFolderRejectedSenders", recipientModel);
        }

        /// <summary>
        /// Saving the public folder rejected senders with Multiselect
        /// </summary>
        /// <param name="publicFolderAcceptedSender"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SavePublicFolderRejectedSenders(UserMailboxRecipientsModel publicFolderAcceptedSender)
        {
            UserMailboxRecipientsModel recipientModel = new UserMailboxRecipientsModel();

            if (publicFolderAcceptedSender != null)
            {
                // Same empty-selection rule as for accepted senders; here the validation message
                // is also passed to ErrorNotification before returning.
                if (publicFolderAcceptedSender.AllowEmptyRecipients == false && (publicFolderAcceptedSender.SelectedIds == null || publicFolderAcceptedSender.SelectedIds.Count < 1))
                {
                    Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_RejectedSenderValidation, eNotifyMessage.Error);
                    ErrorNotification(Noticifications);
                    return PartialView("_Notification");
                }
                publicFolderAcceptedSender.LoggedInUserId = this.LoggedInUserId;
                // The rejected list is saved through the public-folder client under the logged-in
                // user; a null reply selects the error branch.
                recipientModel = _exchangePublicFolderServiceClient.SavePublicFolderRejectedSenders(publicFolderAcceptedSender);
            }
            if (recipientModel != null)
            {
                Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_RejectedSender, eNotifyMessage.Insert);
                SuccessNotification(Noticifications);
                Noticifications.Clear();
            }
            else
            {
                ErrorNotification(Noticifications);
            }

            return PartialView("_Notification");
        }
        #endregion
        #region Publicfolder General Properties --Get/Post
        /// <summary>
        /// Edit Publicfolder General Properties
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        public ActionResult EditPublicFolderGeneralProperties(int publicFolderId)
        {
            // The properties model and the folder detail are fetched in two calls; the detail
            // travels in ViewBag.PublicFolder beside the partial's model.
            var response = _exchangePublicFolderServiceClient.GetPublicFolderGeneralProperties(publicFolderId);
            ViewBag.PublicFolder = _exchangePublicFolderServiceClient.GetPublicFolderDetail(publicFolderId);

            return PartialView("EditPublicFolderGeneralProperties", response);
        }


        /// <summary>
        /// Save the  publicfolder general properties
        /// </summary>
        /// <param name="updateExchangeGeneralProperties"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SavePublicFolderGeneralProperties(UpdateExchangePublicFolderGeneralPropertiesModel updateExchangeGeneralProperties)
        {
            // Any non-null reply from the update counts as saved.
            var publicFolder = _exchangePublicFolderServiceClient.UpdatePublicFolderGeneralProperties(updateExchangeGeneralProperties);
            if (publicFolder != null)
            {
                Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_SavePublicFolderGeneral,eNotifyMessage.Success);
                SuccessNotification(Noticifications);
                Noticifications.Clear();
            }
            else
            {
                ErrorNotification(Noticifications);
            }
            return PartialView("_Notification");
        }
        #endregion
        #region Publicfolder Advanced Properties -- Get/Post

        /// <summary>
        /// Edit Advanced properties
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        public ActionResult EditPublicFolderAdvancedProperties(int publicFolderId)
        {
            // Whatever the service returns, null included, becomes the partial's model.
            var response = _exchangePublicFolderServiceClient.GetPublicFolderAdvancedProperties(publicFolderId);

            return PartialView("EditPublicFolderAdvancedProperties", response);
        }

        /// <summary>
        /// save Advanced properties
        /// </summary>
        /// <param name="updateExchangeAdvancedProperties"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SavePublicFolderAdvancedProperties(ExchangePublicFolderAdvancedPropertiesModel updateExchangeAdvancedProperties)
        {
            // A PublicFolderId of 0, which is also what an unbound id gives, skips the update and
            // returns the notification partial alone.
            if (updateExchangeAdvancedProperties.PublicFolderId != 0)
            {
                var publicFolder = _exchangePublicFolderServiceClient.UpdatePublicFolderAdvancedProperties(updateExchangeAdvancedProperties);
                if (publicFolder != null)
                {
                    Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_SaveAdnvancedPublicFolder,eNotifyMessage.Success);
                    SuccessNotification(Noticifications);
                    Noticifications.Clear();
                }
                else
                {
                    ErrorNotification(Noticifications);
                }
            }
            return PartialView("_Notification");
        }
        #endregion
        #region Publicfolder EmailAddress List/Add/Delete

        /// <summary>
        /// Edit Publicfolder EmailAddress list
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult EditPublicFolderEmailAddresses(int publicFolderId)
        {
            // the folder's organization, whose mail domains and folders an address is checked against
            ViewBag.OrganizationId = _exchangePublicFolderServiceClient.GetPublicFolderDetail(publicFolderId)?.OrganizationId;
            // The folder id itself is the partial's model.
            return PartialView("EditPublicFolderEmailAddresses", publicFolderId);
        }

        /// <summary>
        /// List the Publicfolder emailaddress
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        public PartialViewResult ListPublicFolderEmailAddresses(int publicFolderId)
        {

            // A null reply becomes an empty list, so the view always has a collection to show.
            var publicFolderEmail = _exchangePublicFolderServiceClient.GetPublicFolderEmailAddressList(publicFolderId);
            if (publicFolderEmail == null)
                publicFolderEmail = new List<ExchangePublicFolderEmailAddressModel>();
            // For a real folder the list is wrapped in a folder model, which is the shape the
            // partial receives in that case.
            ExchangePublicFolderModel publicFolderModel = new ExchangePublicFolderModel();
            publicFolderModel.ExchangePublicFolderEmailAddress = publicFolderEmail;

            // With id 0 the bare list is passed instead of the wrapping model, so the partial
            // receives one of two model types depending on the id.
            if (publicFolderId == 0)
                return PartialView("ListPublicFolderEmailAddresses", publicFolderModel.ExchangePublicFolderEmailAddress); // Only for upate email addresses section
            return PartialView("ListPublicFolderEmailAddresses", publicFolderModel);
        }

        /// <summary>
        /// Add the publicfolder emailaddress - multiple emailaddress
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="emailaddress"></param>
        /// <param name="organizationMSOLId"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangePublicFolder-AddExchangePublicFolder", PermissionActions.Alert)]
        public JsonResult AddPublicFolderEmailAddresses(int publicFolderId, string emailaddress,string organizationMSOLId)
        {
            // Blank or whitespace input is rejected first with a warning, returned as JSON with
            // Error true and the notification list as Message.
            if (string.IsNullOrWhiteSpace(emailaddress))
            {
                Noticifications.Add(new Notification(BRARENEX.Web.Common.Enums.ControllerNotification.eNotifyMessage.Warning.ToString(), Resources.ExchangePublicFolderControllerResources.Err_EmptyPublicFolderEmailAddress));
                return Json((new { Error = true, Message = Noticifications }));
            }
            else if (!string.IsNullOrWhiteSpace(emailaddress))
            {
                // ValidateEmailAdress is called with the address and organizationMSOLId; results 0
                // and -1 each stop the add with their own error message, and any other value lets
                // it go ahead.
                int result = this.ValidateEmailAdress(emailaddress,organizationMSOLId);
                switch (result)
                {
                    case 0:
                        Noticifications.Add(NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Err_EmailAddressExists, eNotifyMessage.Error).First());
                        return Json((new { Error = true, Message = Noticifications }));

                    case -1:
                        Noticifications.Add(NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Err_EmailAddressNoExists, eNotifyMessage.Error).First());
                        return Json((new { Error = true, Message = Noticifications }));

                    default:
                        break;
                }

                // The change is sent as a single-address record; the action code 'I' here and 'D'
                // in the delete action are what set the two requests apart for the same service
                // call.
                var publicFolderEmail = new ExchangePublicFolderEmailAddressModel();
                publicFolderEmail.PublicFolderId = publicFolderId;
                publicFolderEmail.EmailAddress = emailaddress;
                publicFolderEmail.Actions = 'I';
               
                // The save is made under the logged-in user; a non-null reply is echoed back as
                // emailaddress together with the folder id.
                var savepublicFolderEmailAddress = _exchangePublicFolderServiceClient.SavePublicFolderEmailAddressList(publicFolderEmail, LoggedInUserId);
                if (savepublicFolderEmailAddress != null)
                    return Json((new { Error = false, msg = "Success", emailaddress= savepublicFolderEmailAddress, publicFolderId= publicFolderId }));
                return Json((new { Error = true, msg = "Error" }));

            }
            Noticifications.Add(NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Err_EmailAddressExists, eNotifyMessage.Error).First());
            return Json((new { Error = true, Message = Noticifications }));
        }

        /// <summary>
        /// Delete the Publicfolder emailaddress
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <param name="emailaddress"></param>
        /// <param name="organizationMSOLId"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangePublicFolder-AddExchangePublicFolder", PermissionActions.Alert)]
        public JsonResult DeletePublicFolderEmailAddresses(int publicFolderId, string emailaddress, string organizationMSOLId)
        {
            // Blank input is refused with the same warning as in the add action.
            if (string.IsNullOrWhiteSpace(emailaddress))
            {
                Noticifications.Add(new Notification(BRARENEX.Web.Common.Enums.ControllerNotification.eNotifyMessage.Warning.ToString(), ExchangePublicFolderControllerResources.Err_EmptyPublicFolderEmailAddress));
                return Json((new { Error = true, Message = Noticifications }));
            }

            var publicFolderEmail = new ExchangePublicFolderEmailAddressModel();
            publicFolderEmail.PublicFolderId = publicFolderId;
            publicFolderEmail.EmailAddress = emailaddress;
            publicFolderEmail.Actions = 'D';
            // The address check runs only for Ajax requests; other posts reach the service without
            // it.
            if (Request.IsAjaxRequest())
            {
                // Any result of 0 or below is refused, so both codes that give distinct messages
                // in the add action lead to the not-exists message here.
                int result = this.ValidateEmailAdress(emailaddress, organizationMSOLId);
                if (result <= 0)
                {
                    Noticifications.Add(NotificationMessage.GetNotifyMessage( ExchangePublicFolderControllerResources.Err_EmailAddressNoExists,eNotifyMessage.Error).First());
                    return Json((new { Error = true, Message = Noticifications }));
                }

            }

            // A non-null reply is returned as emailaddress with Error false; null gives Error true
            // with msg "Error".
            var savepublicFolderEmailAddress = _exchangePublicFolderServiceClient.SavePublicFolderEmailAddressList(publicFolderEmail, LoggedInUserId);
            if (savepublicFolderEmailAddress != null)
                return Json((new { Error = false,msg="Success",emailaddress= savepublicFolderEmailAddress }));
            else
            {
                return Json((new { Error = true, msg = "Error" }));
            }
        }
        #endregion
        #region PublicFolder Email Forwarding
        /// <summary>
        /// Late bind for publicfolder emailforwarding with recipients - multiselect
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult PublicFolderEmailAddressForwarding(int publicFolderId)
        {
            // Uses the same recipient load as the sender pages, plus SelectedEmailAddress for the
            // folder's own addresses.
            UserMailboxRecipientsModel recipientModel = new UserMailboxRecipientsModel();
            var recipientService = _exgMailboxServiceClient.Getrecipients(publicFolderId);
            recipientModel.SelectedIds = new List<string>();
            recipientModel.SelectedEmailAddress = new List<string>();
            recipientModel.UnSelectedMailboxRecipients = new List<MailboxRecipient>();
            recipientModel.SelectedMailboxRecipients = new List<MailboxRecipient>();
            recipientModel.RecipientModel = new List<ExchangeRecipientsModel>();

            if (recipientService != null)
            {
                if (string.IsNullOrEmpty(recipientService.ExchangePublicFolderModel.ForwardingAddress) == false)
                {
                    // ForwardingAddress may hold several comma-separated addresses; the untrimmed
                    // array becomes SelectedEmailForwardingAddress.
                    string[]  forwardingrecipient = recipientService.ExchangePublicFolderModel.ForwardingAddress.Split(new char[] { ',' });
                    if (forwardingrecipient != null)
                    {
                         recipientModel.SelectedEmailForwardingAddress = forwardingrecipient;
                    }
                }
                if (string.IsNullOrEmpty(recipientService.ExchangePublicFolderModel.EmailAddresses) == false)
                {
                    // EmailAddresses is also comma-separated; the pieces become
                    // SelectedEmailAddress, which otherwise stays the empty list set above.
                    string[] emailAddressesrecipient = recipientService.ExchangePublicFolderModel.EmailAddresses.Split(new char[] { ',' });
                    if (emailAddressesrecipient != null)
                    {
                        recipientModel.SelectedEmailAddress = emailAddressesrecipient.ToList();
                    }
                }
                recipientService.MailboxRecipients.RemoveRange(recipientModel.SelectedMailboxRecipients);
                recipientModel.UnSelectedMailboxRecipients = recipientService.MailboxRecipients;
                recipientModel.ExchangeAcceptedModel = recipientService.ExchangePublicFolderModel;
                recipientModel.RecipientModel = recipientService.RecipientsModel;
                // StTime and FotTime are copied from the folder settings onto the view model.
                recipientModel.StTime = recipientService.ExchangePublicFolderModel.StTime;
                recipientModel.FotTime = recipientService.ExchangePublicFolderModel.FotTime;
            }

            return View("ExchangePublicFolderEmailAddressForwarding", recipientModel);
        }

        /// <summary>
        /// Save the Publicfolder emailforwarding
        /// </summary>
        /// <param name="usermailboxEmailForwardModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SavePublicFolderEmailForwarding(UserMailboxRecipientsModel usermailboxEmailForwardModel)
        {
            UserMailboxRecipientsModel recipientModel = new UserMailboxRecipientsModel();
            if (usermailboxEmailForwardModel != null)
            {
                // At least one forwarding target is required; with none, the validation message is
                // returned without reaching the service.
                if (usermailboxEmailForwardModel.ForwardingSelectedIds == null || usermailboxEmailForwardModel.ForwardingSelectedIds.Count == 0)
                {
                    Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_SelectForwarding, eNotifyMessage.Error);
                    return PartialView("_Notification");
                }
                // When forwarding also delivers to the mailbox or goes to the same user, and no
                // auto reply to the original sender is requested, an empty SelectedIds only raises
                // a notice through SuccessNotification; the save still goes ahead.
                if(usermailboxEmailForwardModel.IsAutoReplyToOriginalSender==false && (usermailboxEmailForwardModel.DeliverToMailboxAndForward==true || usermailboxEmailForwardModel.IsForwardingToSameUser==true))
                {
                    if (usermailboxEmailForwardModel.SelectedIds == null || usermailboxEmailForwardModel.SelectedIds.Count == 0)
                    {
                        Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_SenderSelection, eNotifyMessage.Success);
                        SuccessNotification(Noticifications, true);
                        Noticifications.Clear();
                        
                    }
                }
                // With auto reply checked, both the internal and the external message must be
                // non-blank, and the internal one is checked first.
                if (usermailboxEmailForwardModel.IsAutoReplyChecked)
                {
                    if (string.IsNullOrWhiteSpace(usermailboxEmailForwardModel.InternalAutoReplyMessages))
                    {
                        Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_NeedInternalMessage, eNotifyMessage.Error);
                        return PartialView("_Notification");
                    }
                    if (string.IsNullOrWhiteSpace(usermailboxEmailForwardModel.ExternalAutoReplyMessages))
                    {
                        Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_NeedExternalMessage, eNotifyMessage.Error);
                        return PartialView("_Notification");
                    }
                }
                // Replying to the original sender clears SelectedIds before the save, so any
                // posted sender choice is dropped.
                if (usermailboxEmailForwardModel.IsAutoReplyToOriginalSender == true)
                    usermailboxEmailForwardModel.SelectedIds = new List<string>();

                usermailboxEmailForwardModel.LoggedInUserId = this.LoggedInUserId;
                // The model, now carrying the logged-in user, is saved in one call; a null reply
                // selects the error branch.
                recipientModel = _exchangePublicFolderServiceClient.SavePublicFolderEmailForwarding(usermailboxEmailForwardModel);
            }
            if (recipientModel != null)
            {
                Noticifications = NotificationMessage.GetNotifyMessage(ExchangePublicFolderControllerResources.Notify_PublicFolderForwarding,eNotifyMessage.Success);
                SuccessNotification(Noticifications);
                Noticifications.Clear();
            }
            else
            {
                ErrorNotification(Noticifications);
            }
            return PartialView("_Notification");
        }


        #endregion
        #region Public Folder Permission
        /// <summary>
        /// Late bind for the Publicfolder setpermission widget
        /// </summary>
        /// <param name="publicFolderId"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult PublicFolderSetPermissionsWidget(int publicFolderId)
        {
            // The folder id alone is the widget view's model.
            return View("PublicFolderSetPermissionsWidget", publicFolderId);
        }

        //Publicfolder individual assign permission
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult SetPublicFolderPermissions(int publicFolderId,string userName,string permission,string displayName,string organizationMSOLId="")
        {
            // the folder's users and their rights, above the form that gives one a right
            ViewBag.Permissions = _exchangePublicFolderServiceClient.GetPublicFolderPermissions(publicFolderId)?.PFUsersList ?? new List<ExchangePfUserModel>();
            return View();
        }

        //public folder set Default permissions for all the users
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult SetPublicFolderPermissionsForAllUsers(int publicFolderId,string organizationMSOLId="")
        {
            return View();
        }

        [HttpPost]
        public ActionResult SavePublicFolderPermissions(ExchangePfUserModel updatepermissions)
        {
            // the right the user holds now is the one changed (None when the folder gives the user none)
            updatepermissions.OldAccessRight = updatepermissions.OldAccessRight ?? _exchangePublicFolderServiceClient.GetPublicFolderPermissions(updatepermissions.PublicFolderId)?.PFUsersList?
                .FirstOrDefault(u => string.Equals(u.UserName, updatepermissions.ClientEmailAddress, StringComparison.OrdinalIgnoreCase))?.Permission ?? "None";
            // The update returns a status object; null or IsSuccess false is treated as failure.
            var status = _exchangePublicFolderServiceClient.UpdatePublicFolderPermissions(updatepermissions);
            if (status == null || !status.IsSuccess)
            {
                Noticifications.Add(NotificationMessage.GetNotifyMessage(status?.ErrorDesc ?? status?.ErrorCode, eNotifyMessage.Error).First());
                return Json(new { Error = true, Message = Noticifications });
            }
            Noticifications.Add(NotificationMessage.GetNotifyMessage(ExchangeControllerResources.Notify_UpdatePermission, eNotifyMessage.Success).First());
            return Json((new { Error = false,Message=Noticifications }));
        }

        #endregion
        #region "Select Mailbox Recipients"
        /// <summary>
        /// To get the users for browse page
        /// </summary>
        /// <param name="id"></param>
        /// <param name="formId"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult GetUserMailboxRecipients(int id, string formId, bool flag=false)
        {
            // The single id fills both OrganizationId and UserId, and flag becomes SendPermission,
            // the field ListMbxUsers filters on.
            UserMailboxRecipientsModel recipentsModel = new UserMailboxRecipientsModel();
            recipentsModel.OrganizationId = id;
            recipentsModel.UserId = id;
            recipentsModel.SendPermission = flag;
            return View("ListMailboxUsers",recipentsModel);
        }

        /// <summary>
        /// Get All the Users
        /// </summary>
        /// <param name="recipientsModel"></param>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult ListMbxUsers(UserMailboxRecipientsModel recipientsModel)
        {
            // Recipients are loaded by OrganizationId and ExMailboxId, and the mailbox list is
            // then filtered in place.
            var recipientService = _exgMailboxServiceClient.GetAllrecipients(recipientsModel.OrganizationId, recipientsModel.ExMailboxId);
            // Shared mailboxes are always removed; with SendPermission true, mailboxes whose
            // IsSendPermission is 0 are removed as well. From a user mailbox with IsSendPermission
            // 1, one with 0 and a shared mailbox, the send-permission list keeps only the first.
            recipientService.ExchangeMailboxes.RemoveAll(a => a.UserType == UserTypes.SharedMailbox);
            if (recipientsModel.SendPermission == true)
            {
                recipientService.ExchangeMailboxes.RemoveAll(a => a.IsSendPermission == 0);
            }
            // Every remaining mailbox starts on the unselected side, with an empty selected list.
            UserMailboxRecipientsModel userUMailboxSharedMailboxRecipentListModel = new UserMailboxRecipientsModel
            {
                UnSelectedMailboxRecipients = recipientService.ExchangeMailboxes,
                SelectedMailboxRecipients = new List<MailboxRecipient>()
            };
            return PartialView("MailboxUsers", userUMailboxSharedMailboxRecipentListModel);
        }
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult GetUserMailboxRecipient(int id)
        {
            // Single-pick variant: only OrganizationId is set on the model.
            UserMailboxRecipientsModel recipentsModel = new UserMailboxRecipientsModel();
            recipentsModel.OrganizationId = id;

            return View("GetUserMailboxRecipient", recipentsModel);
        }
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult ListMbxUser(UserMailboxRecipientsModel recipientsModel)
        {
            // Unlike ListMbxUsers, no mailbox-type or send-permission filter is applied to the
            // loaded recipients.
            var recipientService = _exgMailboxServiceClient.GetAllrecipients(recipientsModel.OrganizationId, recipientsModel.ExMailboxId);
            UserMailboxRecipientsModel userUMailboxSharedMailboxRecipentListModel = new UserMailboxRecipientsModel
            {
                UnSelectedMailboxRecipients = recipientService.ExchangeMailboxes,
                SelectedMailboxRecipients = new List<MailboxRecipient>()
            };
            return PartialView("MailboxUser", userUMailboxSharedMailboxRecipentListModel);
        }
        #endregion
    }
}
