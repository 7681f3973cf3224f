/*
 * Serves the web pages and AJAX endpoints for managing Exchange mail contacts of an organization:
 * the list, the dashboard, adding, editing, deleting, enabling or disabling, sender lists,
 * addresses and recipient browsing. Each action forwards its input to the mailbox web-service
 * client created in the constructor, then stamps the caller's session id on the answer before
 * handing it to a view or returning its success flag as JSON. Index stores the organization id in
 * session state, and the two edit pages read it back, so Index must run first in the same session.
 * Within a try block, any failure is rethrown as an HcException of type Unknown that keeps the
 * original message and inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common.ServiceClients;
using System.ServiceModel;
using System.Web.Mvc;
using BRARENEX.Web.Common.SessionManager;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Exceptions;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Factories;
using BRARENEX.Web.Common.Helpers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using NLog;
using BRARENEX.Web.Common.WsClients;
using BRARENEX.Web.Models.Exchange;

namespace BRARENEX.Web.Controllers
{
    [SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeMailContactController : BaseController
    {
        /// <summary>
        /// Web-service client shared by every action; it is created once per controller instance,
        /// and ListRecipients is the one action that builds its own client instead.
        /// </summary>
        private readonly ExchangeMailContactServiceClient _wsClient;

        /// <summary>
        /// The caller's session, which the answers are made for.
        /// </summary>
        private string CallerSessionGuid => Session == null ? string.Empty : Session.SessionID;

        /// <summary>
        /// The signed-in user who adds a contact (the panel's users have no Office 365 id: their login).
        /// </summary>
        private string CurrentUserMsolId => CurrentUser == null ? string.Empty : CurrentUser.UserName;

        /// <summary>
        /// Keeps the contact the dashboard shows in a cookie, for its pages opened from there.
        /// </summary>
        private void SetMailContactDashboardCookie(ExchangeMailContactModel mailContact)
        {
            // No expiry is set, so the browser keeps this as a session cookie; each dashboard
            // visit overwrites it with the id of the contact now shown.
            Response.Cookies.Add(new System.Web.HttpCookie("MailContactDashboard", mailContact.ExchangeMailContactId.ToString()));
        }

        public ExchangeMailContactController()
        {
            // The client points at the mailbox service path from configuration, so contact calls
            // go to the same endpoint as the mailbox pages.
            _wsClient = ServiceClientFactory.CreateClient<ExchangeMailContactServiceClient>(WsConfigHelper.MailboxPath);
        }

        #region Mail contact dashboard

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult MailContactDashboard(int mailContactId)
        {
            try
            {
                // Only the Simple retrieve level is requested here and in every other retrieve in
                // this controller.
                var response = _wsClient.RetrieveExchangeMailContact(mailContactId, RetrieveLevel.Simple);
                response.SessionGuid = CallerSessionGuid;
                SetMailContactDashboardCookie(response);

                return View(response);
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception, so the cause of the
                // failure is not lost when it is rethrown.
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region List mail contacts

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName = "")
        {
            try
            {
                // Index loads no contacts: the list starts empty, and ListMailContacts is the
                // action that queries the service for rows page by page.
                var mailContacts = new List<ExchangeMailContactModel>().AsQueryable();
                // The edit actions later read this value back with a hard (int) cast, so a contact
                // can only be edited after this page has run in the same session.
                Session["organizationId"] = organizationId;
                // The name is written only when one was passed, so a later call without a name
                // keeps the name stored earlier instead of clearing it.
                if (organizationName != string.Empty)
                    Session["organizationName"] = organizationName;
                ViewBag.organizationId = organizationId;
                return View(mailContacts);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        public PartialViewResult ListMailContacts(ExchangeMailContactSearchModel mailContactSearch)
        {
            try
            {
                // The search's order settings are cleaned before the request is sent, so the
                // service receives the ordering in that cleaned form.
                mailContactSearch.MailContatcts.CleanOrderModel();
                int organizationId = mailContactSearch.MailContatcts.OrganizationId;

                // The paged search uses the nested MailContatcts part of the model, which carries
                // both the paging and the organization id.
                var response = _wsClient.ListExchangeMailContactsWithPaging(mailContactSearch.MailContatcts);
                response.SessionGuid = CallerSessionGuid;

                // Each returned contact gets the organization id from the search, replacing
                // whatever the service filled in; an empty page simply skips the loop.
                foreach (var item in response.ContactsList)
                {
                    item.OrganizationId = organizationId;
                }

                ViewBag.organizationId = organizationId;
                return PartialView(response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region Add mail contact

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        [ValidateRights("ExchangeMailContact-AddExchangeMailContact", PermissionActions.Alert)]
        public ActionResult AddMailContact(int organizationId)
        {
            // Only the organization id is passed to the empty form, so the POST can send it back
            // as part of the model.
            ViewBag.organizationId = organizationId;
            return View();
        }

        [HttpPost]
        public ActionResult AddMailContact(ExchangeMailContactModel mailContactModel)
        {
            try
            {
                int organizationId = mailContactModel.OrganizationId;
                ViewBag.organizationId = organizationId;
                // The creator is recorded as the signed-in panel login, not as an Office 365 id.
                mailContactModel.CreatedBy = CurrentUserMsolId;
                // The organization's MSOL id comes from the session's current organization, not
                // from the posted form, so the contact is added to whichever organization the
                // session has selected.
                mailContactModel.OrganizationMSOLId = SessionContext.CurrentOrganization().MSOLId;

                var response = _wsClient.AddExchangeMailContact(mailContactModel);
                response.SessionGuid = CallerSessionGuid;
                // the back end answers with a status only: the added contact is the one posted
                if (response.IsSuccess) { response.OrganizationId = organizationId; response.PrimaryEmailAddress = mailContactModel.PrimaryEmailAddress ?? mailContactModel.ExternalEmailAddress; }

                // The same view is returned whether or not the add succeeded; only a successful
                // answer has the organization id and address filled in.
                return View(response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region Edit mail contact general settings

        public ActionResult EditMailContactGeneralSettings(int mailContactId)
        {
            try
            {
                // Throws if Index has not stored organizationId in this session; the error is then
                // rethrown as an HcException below.
                ViewBag.organizationId = (int)Session["organizationId"];
                var response = _wsClient.RetrieveExchangeMailContact(mailContactId, RetrieveLevel.Simple);
                response.SessionGuid = CallerSessionGuid;
                return View("EditMailContactGeneralSettings", response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [HttpPost]
        public ActionResult EditMailContactGeneralSettings(ExchangeEditMailContactGeneralPropertiesModel model)
        {
            try
            {
                // Every listed property is sent as an Update, even when its posted value is null,
                // so empty form fields are sent as updates too.
                var properties = new ExchangeMailContactPropertyDefinitionCollection(); ;
                properties.DisplayName = PropertyUpdateOperation.Update.CreateModification(model.Displayname);
                properties.FirstName = PropertyUpdateOperation.Update.CreateModification(model.GivenName);
                properties.LastName = PropertyUpdateOperation.Update.CreateModification(model.LastName);
                properties.MailTipTranslations = PropertyUpdateOperation.Update.CreateModification(model.MailTips);
                properties.Notes = PropertyUpdateOperation.Update.CreateModification(model.Notes);
                properties.Initials = PropertyUpdateOperation.Update.CreateModification(model.Initials);
                // When GeneralProfile is missing, the null-conditional operator makes State an
                // Update to null instead of throwing.
                properties.State = PropertyUpdateOperation.Update.CreateModification(model.GeneralProfile?.State);

                var response = _wsClient.UpdateExchangeMailContact(model.ExchangeMailContactId, properties);
                response.SessionGuid = CallerSessionGuid;
                // The answer is drawn with the Init partial view, not the edit view itself.
                return PartialView("InitEditMailContactGeneralSettings", response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region Edit mail contact advanced settings

        public ActionResult EditMailContactAdvancedSettings(int mailContactId)
        {
            try
            {
                // Same session requirement as the general settings page: organizationId must
                // already be stored by Index.
                ViewBag.organizationId = (int)Session["organizationId"];
                var response = _wsClient.RetrieveExchangeMailContact(mailContactId, RetrieveLevel.Simple);
                response.SessionGuid = CallerSessionGuid;
                return View("EditMailContactAdvancedSettings", response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [HttpPost]
        public ActionResult EditMailContactAdvancedSettings(ExchangeEditMailContactAdvancedPropertiesModel model)
        {
            try
            {
                var properties = new ExchangeMailContactPropertyDefinitionCollection();
                // As in the general settings, all seven advanced properties are always sent as
                // Update modifications, each taking the posted value as it is.
                properties.GrantSendOnBehalfTo = PropertyUpdateOperation.Update.CreateModification(model.GrantSendOnBehalfToArray);
                // The posted AcceptMessagesOnlyFromSendersAndRecipients flag is the value sent for
                // RequireSenderAuthenticationEnabled.
                properties.RequireSenderAuthenticationEnabled = PropertyUpdateOperation.Update.CreateModification(model.AcceptMessagesOnlyFromSendersAndRecipients);
                properties.ModeratedBy = PropertyUpdateOperation.Update.CreateModification(model.SenderApprovers);
                properties.ModerationEnabled = PropertyUpdateOperation.Update.CreateModification(model.ModerationEnabled);
                properties.ForwardingSmtpAddress = PropertyUpdateOperation.Update.CreateModification(model.ForwardingAddress);
                properties.DeliverToMailboxAndForward = PropertyUpdateOperation.Update.CreateModification(model.DeliverMessageToBothForwardingAddressAndMailBox);
                properties.HiddenFromAddressListsEnabled = PropertyUpdateOperation.Update.CreateModification(model.HiddenFromAddressListsEnabled);

                var response = _wsClient.UpdateExchangeMailContact(model.ExchangeMailContactId, properties);
                response.SessionGuid = CallerSessionGuid;
                // Unlike the general settings POST, this returns a full view result, though still
                // with the Init view name.
                return View("InitEditMailContactAdvancedSettings", response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region Delete mail contact

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailContact-AddExchangeMailContact", PermissionActions.Alert)]
        public ActionResult DeleteMailContact(int mailContactId)
        {
            try
            {
                // Only the success flag reaches the browser; any message in the service answer is
                // not returned.
                var response = _wsClient.DeleteExchangeMailContact(mailContactId);
                response.SessionGuid = CallerSessionGuid;
                return Json(response.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region Mail contact rejected senders

        public ActionResult MailContactRejectedSenders(int mailContactId)
        {
            try
            {
                // The contact id from the route is copied onto the answer so the partial view has
                // it even if the retrieved contact does not carry it in that field.
                var response = _wsClient.RetrieveExchangeMailContact(mailContactId, RetrieveLevel.Simple);
                response.MailContactId = mailContactId;
                response.SessionGuid = CallerSessionGuid;

                return PartialView("MailContactRejectedSenders", response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [HttpPost]
        public ActionResult MailContactRejectedSenders(MailContactRejectedSenderModel rejectedSender)
        {
            try
            {
                // Comparison is exact and case-sensitive: only "add" and "remove" change the list,
                // and a null operation throws and is wrapped below.
                string operation = rejectedSender.Operation;

                // The list is rebuilt from the service's current data on each post, so the update
                // works from the list the service returns at that moment.
                var response = _wsClient.RetrieveExchangeMailContact(rejectedSender.MailContactId, RetrieveLevel.Simple);

                // Example: stored senders b@x and a@x become the sorted list a@x, b@x; adding c@x
                // gives a@x, b@x, c@x.
                var existingRejectedSendersList = response.RejectedSenders.Select(x => { return x.EmailAddress; }).OrderBy(y => y).ToList();

                // Add appends without checking whether the address is already present; remove
                // drops every entry equal to the posted address.
                if (operation.Equals("add"))
                    existingRejectedSendersList.Add(rejectedSender.SmtpAddress);
                else if (operation.Equals("remove"))
                    existingRejectedSendersList.RemoveAll(x => x == rejectedSender.SmtpAddress);

                var properties = new ExchangeMailContactPropertyDefinitionCollection(); ;
                // The whole list replaces BlockedSendersHash in one update; any other operation
                // value leaves the list unchanged but still writes it back.
                properties.BlockedSendersHash = PropertyUpdateOperation.Update.CreateModification(existingRejectedSendersList.ToArray());
                var updateResponse = _wsClient.UpdateExchangeMailContact(rejectedSender.MailContactId, properties);
                updateResponse.SessionGuid = CallerSessionGuid;

                return Json(updateResponse.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region Mail contact accepted senders

        public ActionResult MailContactAcceptedSenders(int mailContactId)
        {
            try
            {
                // Mirrors the rejected-senders page, with the contact id copied onto the answer
                // for the partial view.
                var response = _wsClient.RetrieveExchangeMailContact(mailContactId, RetrieveLevel.Simple);
                response.MailContactId = mailContactId;
                response.SessionGuid = CallerSessionGuid;

                return PartialView("MailContactAcceptedSenders", response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [HttpPost]
        public ActionResult MailContactAcceptedSenders(MailContactAcceptedSenderModel acceptedSender)
        {
            try
            {
                string operation = acceptedSender.Operation;

                var response = _wsClient.RetrieveExchangeMailContact(acceptedSender.MailContactId, RetrieveLevel.Simple);

                // Example: stored senders y@x and x@x sort to x@x, y@x; removing x@x leaves y@x.
                var existingAcceptedSendersList = response.AcceptedSenders.Select(x => { return x.EmailAddress; }).OrderBy(y => y).ToList();

                // Same rules as for rejected senders: exact, case-sensitive operation names; add
                // does not check for duplicates; remove drops all equal entries.
                if (operation.Equals("add"))
                    existingAcceptedSendersList.Add(acceptedSender.SmtpAddress);
                else if (operation.Equals("remove"))
                    existingAcceptedSendersList.RemoveAll(x => x == acceptedSender.SmtpAddress);

                var properties = new ExchangeMailContactPropertyDefinitionCollection(); ;
                // The full resulting list is written to AcceptSendersHash as one Update, replacing
                // the stored value.
                properties.AcceptSendersHash = PropertyUpdateOperation.Update.CreateModification(existingAcceptedSendersList.ToArray());

                var updateResponse = _wsClient.UpdateExchangeMailContact(acceptedSender.MailContactId, properties);
                updateResponse.SessionGuid = CallerSessionGuid;

                return Json(updateResponse.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region En-Disable mail contact
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailContact-AddExchangeMailContact", PermissionActions.Alert)]
        public ActionResult EnDisableMailContact(int mailContactId, bool isDisabled)
        {
            try
            {
                // The isDisabled flag is passed through unchanged to the service, which performs
                // both enabling and disabling.
                var response = _wsClient.EnDisableMailContact(mailContactId, isDisabled);
                response.SessionGuid = CallerSessionGuid;
                return Json(response.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion

        #region Directory recipients in list
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetRecipients(int id, string formId = "")
        {
            try
            {
                // The current organization is read from the session here, but the model is built
                // only from the route id and the event.
                var organization = SessionContext.CurrentOrganization();
                var response = new UserMailboxRecipientsModel();
                response.Id = id;
                // The action id is the hash code of the ExchangeMailContactModified event value,
                // not an id looked up from the service.
                response.ActionId = DistributionListEvents.ExchangeMailContactModified.GetHashCode();
                // The form id goes to the view through ViewBag; it defaults to empty when the
                // caller does not send one.
                ViewBag.FormId = formId;
                
                return View(response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListRecipients(UserMailboxRecipientsModel recipientsModel)
        {
            try
            {
                
                var organization = SessionContext.CurrentOrganization();
                // A fresh client for the same mailbox path is built here rather than reusing the
                // controller's field.
                var wsClient = ServiceClientFactory.CreateClient<ExchangeMailContactServiceClient>(WsConfigHelper.MailboxPath);
                // The posted model carries the search terms and the id and action id set up by
                // GetRecipients.
                var response = wsClient.ListRecipientsWithSearch(recipientsModel);
                response.SessionGuid = CallerSessionGuid;
                return View(response);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion        

        #region Mailcontacts email addresses
        
        /// <summary>
        /// Only the contact id is handed to the page; the addresses themselves come from
        /// ListMailContactEmailAddresses.
        /// </summary>
        public ActionResult EditMailContactEmailAddresses(int mailContactId)
        {
            ViewBag.MailContactId = mailContactId;
            return View();
        }

        public PartialViewResult ListMailContactEmailAddresses(int mailContactId)
        {
            // This action has no try block, so a service failure here propagates as the original
            // exception rather than an HcException.
            var mailContactEmailAddressesResponse = _wsClient.ListMailContactEmailAddresses(mailContactId);
            mailContactEmailAddressesResponse.SessionGuid = CallerSessionGuid;
            var result = mailContactEmailAddressesResponse.AcceptedDomains.ToList();
            // An extra entry with DomainName "SMTP:" is placed first, ahead of the domains the
            // service returned, so the list always has at least one item.
            result.Insert(0, new ExchangeMailContactEmailAddressModel() { DomainName = "SMTP:" });
            ViewBag.MailContactId = mailContactId;
            return PartialView("ListMailContactEmailAddresses", new AcceptedDomainCollection(result));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailContact-AddExchangeMailContact", PermissionActions.Alert)]
        public JsonResult AddMailContactEmailAddresses(int mailContactId, string emailaddress, string organizationMSOLId = "")
        {
            try
            {
                // Using email caculate address
                string primaryEmailAddress = string.Empty;
                string[] emailAddressSplit = emailaddress.Split('@');
                // An empty MSOL id splits into a single empty part, so the branch below keeps the
                // posted address as the primary one.
                string[] omsolIdSplit = organizationMSOLId.Split('/');
                if(emailAddressSplit.Length > 1)
                {
                    // if omsolIdSplit.Length > 1 => Cloud
                    if (omsolIdSplit.Length > 1)
                    {
                        primaryEmailAddress = string.Format("{0}@{1}", emailAddressSplit[0], omsolIdSplit[1]);
                    }
                    // The Rest
                    else
                    {
                        primaryEmailAddress = emailaddress;
                    }
                }

                // Both addresses go to the service: the computed primary one and the address as
                // posted.
                var result = _wsClient.AddMailContactEmailAddresses(mailContactId, primaryEmailAddress, emailaddress);
                result.SessionGuid = CallerSessionGuid;
                return Json(result.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailContact-AddExchangeMailContact", PermissionActions.Alert)]
        public JsonResult DeleteMailContactEmailAddresses(int mailContactId, string emailaddress, string organizationMSOLId = "")
        {
            try
            {
                // The MSOL id is forwarded as posted, with no splitting, unlike the add action.
                var result = _wsClient.DeleteMailContactEmailAddresses(mailContactId, emailaddress, organizationMSOLId);
                result.SessionGuid = CallerSessionGuid;
                return Json(result.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailContact-AddExchangeMailContact", PermissionActions.Alert)]
        public JsonResult SetPrimaryMailContactEmailAddresses(int mailContactId, string emailaddress, string organizationMSOLId = "")
        {
            try
            {
                // Only the success flag is returned, so the page must reload the address list to
                // show the new primary address.
                var result = _wsClient.SetPrimaryMailContactEmailAddresses(mailContactId, emailaddress, organizationMSOLId);
                result.SessionGuid = CallerSessionGuid;
                return Json(result.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailContact-AddExchangeMailContact", PermissionActions.Alert)]
        public JsonResult SetAsExternalMailContactEmailAddresses(int mailContactId, string emailaddress, string organizationMSOLId = "")
        {
            try
            {
                // The posted email address is not passed on: the service receives only the contact
                // id and the MSOL id.
                var result = _wsClient.SetAsExternalMailContactEmailAddresses(mailContactId, organizationMSOLId);
                result.SessionGuid = CallerSessionGuid;
                return Json(result.IsSuccess);
            }
            catch (Exception ex)
            {
                throw new HcException(HCExceptionType.Unknown, ex.Message, ex);
            }
        }
        #endregion
    }
}
