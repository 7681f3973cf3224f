using System.Collections.Generic;
using System.Linq;
using System.Web;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client of the back end's mail contact routes (RoutePrefix + "/mail-contacts"): an
    /// organization's Exchange mail contacts, their settings, senders and email addresses. An
    /// answer's success is its HTTP status (the back end's refusals are 400).
    /// </summary>
    public class ExchangeMailContactServiceClient : ServiceClientBase
    {
        #region Constructor

        public ExchangeMailContactServiceClient(string routePrefix)
            : base(routePrefix, BRARENEX.Common.ServiceClient.ApiServices.CP)
        {
        }

        #endregion

        #region Mail contacts

        public ExchangeMailContactModel RetrieveExchangeMailContact(int mailContactId, RetrieveLevel level)
        {
            var contact = Answered(GetResponse<ExchangeMailContactModel>(Route(mailContactId))) ?? new ExchangeMailContactModel();
            contact.GeneralProfile = Answered(GetResponse<ExchangeEditMailContactGeneralPropertiesModel>(Route(mailContactId, "general-properties")))?.GeneralProfile;
            contact.RejectedSenders = Senders(mailContactId, "rejected-senders");
            contact.AcceptedSenders = Senders(mailContactId, "accepted-senders");
            return contact;
        }

        public ExchangeMailContactsModel ListExchangeMailContactsWithPaging(ExchangeMailContactSearchModel search)
        {
            var route = string.Format("{0}?OrganizationId={1}&DisplayName={2}&CurrentPage={3}&PageSize={4}&SortBy={5}&SortOrder={6}", Route(), search.OrganizationId,
                HttpUtility.UrlEncode(search.DisplayName ?? string.Empty), search.CurrentPage, search.PageSize, search.SortBy, search.SortOrder);
            var contacts = Answered(GetResponse<ExchangeMailContactsModel>(route)) ?? new ExchangeMailContactsModel();
            contacts.ContactsList = contacts.ContactsList ?? new List<ExchangeMailContactModel>();
            return contacts;
        }

        public ExchangeMailContactModel AddExchangeMailContact(ExchangeMailContactModel mailContact)
        {
            return SendStatus<ExchangeMailContactModel>(System.Net.Http.HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, Route()), mailContact);
        }

        /// <summary>
        /// Changes the settings the collection holds: the names, initials, notes and state (general
        /// properties), whether it is hidden from the address lists (advanced properties), and the
        /// rejected and accepted senders (those added and those left out).
        /// </summary>
        public StatusModel UpdateExchangeMailContact(int mailContactId, ExchangeMailContactPropertyDefinitionCollection properties)
        {
            var status = new StatusModel { IsSuccess = true };
            if (properties.DisplayName != null || properties.FirstName != null || properties.LastName != null || properties.Initials != null || properties.Notes != null || properties.State != null)
            {
                var general = Answered(GetResponse<ExchangeEditMailContactGeneralPropertiesModel>(Route(mailContactId, "general-properties"))) ?? new ExchangeEditMailContactGeneralPropertiesModel();
                var profile = general.GeneralProfile ?? new ExgUserGeneralProfileModel();
                profile.DisplayName = Value(properties.DisplayName, profile.DisplayName);
                profile.FirstName = Value(properties.FirstName, profile.FirstName);
                profile.LastName = Value(properties.LastName, profile.LastName);
                profile.Initials = Value(properties.Initials, profile.Initials);
                profile.Notes = Value(properties.Notes, profile.Notes);
                profile.State = Value(properties.State, profile.State);
                // a refusal (the state the back end requires left out) carries its reason
                status = SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, Route(mailContactId, "general-properties")), new { ExchangeMailContactId = mailContactId, GeneralProfile = profile });
            }

            if (status != null && status.IsSuccess && properties.HiddenFromAddressListsEnabled != null)
            {
                var contact = Answered(GetResponse<ExchangeMailContactModel>(Route(mailContactId)));
                status = Answered(PutResponse<StatusModel>(Route(mailContactId, "advanced-properties"), new
                {
                    ExchangeMailContactId = mailContactId,
                    contact.DisplayName,
                    contact.ExternalEmailAddress,
                    HiddenFromAddressLists = (bool)properties.HiddenFromAddressListsEnabled.Value,
                    contact.MaximumRecipients,
                    contact.MaxReceiveSize
                }));
            }

            if (status != null && status.IsSuccess && properties.BlockedSendersHash != null)
            {
                status = ChangeSenders(mailContactId, "rejected-senders", (string[])properties.BlockedSendersHash.Value);
            }

            if (status != null && status.IsSuccess && properties.AcceptSendersHash != null)
            {
                status = ChangeSenders(mailContactId, "accepted-senders", (string[])properties.AcceptSendersHash.Value);
            }

            return status ?? new StatusModel();
        }

        public StatusModel DeleteExchangeMailContact(int mailContactId)
        {
            return Answered(DeleteResponse<StatusModel>(Route(mailContactId))) ?? new StatusModel();
        }

        /// <summary>
        /// Disables the contact (isDisabled) or enables it; the back end takes the whole contact.
        /// </summary>
        public StatusModel EnDisableMailContact(int mailContactId, bool isDisabled)
        {
            var contact = Answered(GetResponse<ExchangeMailContactModel>(Route(mailContactId)));
            if (contact == null || !contact.IsSuccess)
            {
                return contact ?? new StatusModel();
            }

            contact.IsDisabled = isDisabled;
            return Answered(PutResponse<StatusModel>(Route(mailContactId, "enable-disable"), contact)) ?? new StatusModel();
        }

        #endregion

        #region Email addresses

        public MailContactEmailAddressesModel ListMailContactEmailAddresses(int mailContactId)
        {
            return Answered(GetResponse<MailContactEmailAddressesModel>(Route(mailContactId, "email-addresses"))) ?? new MailContactEmailAddressesModel();
        }

        public StatusModel AddMailContactEmailAddresses(int mailContactId, string primaryEmailAddress, string emailAddress)
        {
            // a refusal (an address in use) is answered as its reason alone
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, Route(mailContactId, "email-addresses")), new { RecipientId = mailContactId, EmailAddress = string.IsNullOrEmpty(primaryEmailAddress) ? emailAddress : primaryEmailAddress });
        }

        public StatusModel DeleteMailContactEmailAddresses(int mailContactId, string emailAddress, string organizationMSOLId)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, Route(mailContactId, "email-addresses")).AddParameter("RecipientId", mailContactId).AddParameter("EmailAddress", emailAddress));
        }

        public StatusModel SetPrimaryMailContactEmailAddresses(int mailContactId, string emailAddress, string organizationMSOLId)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, Route(mailContactId, "email-addresses/primary")), new { RecipientId = mailContactId, EmailAddress = emailAddress });
        }

        /// <summary>
        /// Makes the contact's external address its primary one again.
        /// </summary>
        public StatusModel SetAsExternalMailContactEmailAddresses(int mailContactId, string organizationMSOLId)
        {
            var contact = Answered(GetResponse<ExchangeMailContactModel>(Route(mailContactId))) ?? new ExchangeMailContactModel();
            return Answered(PutResponse<StatusModel>(Route(mailContactId, "email-addresses/external"), new { RecipientId = mailContactId, EmailAddress = contact.ExternalEmailAddress })) ?? new StatusModel();
        }

        #endregion

        #region Recipients

        /// <summary>
        /// The organization's Exchange recipients the contact's senders are picked from.
        /// </summary>
        public UserMailboxRecipientsModel ListRecipientsWithSearch(UserMailboxRecipientsModel recipientsModel)
        {
            var recipients = new OrganizationServiceClient().GetOrganizationExchangeUsers(recipientsModel.OrganizationId);
            recipientsModel.ExchangeRecipients = recipients == null || recipients.ExchangeRecipients == null
                ? new List<RecipientModel>()
                : recipients.ExchangeRecipients.Select(r => new RecipientModel { EmailAddress = r.EmailAddress, DisplayName = r.DisplayName }).ToList();
            recipientsModel.TotalRecords = recipientsModel.ExchangeRecipients.Count;
            return recipientsModel;
        }

        #endregion

        #region Helpers

        private string Route(params object[] parts)
        {
            return string.Join("/", new object[] { RoutePrefix, "mail-contacts" }.Concat(parts));
        }

        private IList<ExchangeRecipientModel> Senders(int mailContactId, string kind)
        {
            var senders = GetResponse<ExchangeRecipientsModel>(Route(mailContactId, kind)).GenericResult;
            return senders == null || senders.ExchangeRecipients == null ? new List<ExchangeRecipientModel>() : senders.ExchangeRecipients.ToList();
        }

        /// <summary>
        /// Adds the senders wanted that the contact hasn't, and removes those it has that aren't wanted.
        /// </summary>
        private StatusModel ChangeSenders(int mailContactId, string kind, string[] wanted)
        {
            var kept = Senders(mailContactId, kind).Select(s => s.EmailAddress).ToList();
            var added = wanted.Except(kept).Select(a => new { EmailAddress = a }).ToList();
            var removed = kept.Except(wanted).Select(a => new { EmailAddress = a }).ToList();
            var status = new StatusModel { IsSuccess = true };
            if (added.Any())
            {
                status = Answered(PutResponse<StatusModel>(Route(mailContactId, kind), new { RecipientId = mailContactId, ExchangeRecipients = added }));
            }

            if (status != null && status.IsSuccess && removed.Any())
            {
                status = Answered(DeleteResponse<StatusModel>(Route(mailContactId, kind), new { RecipientId = mailContactId, ExchangeRecipients = removed }));
            }

            return status;
        }

        private static string Value(PropertyModification modification, string kept)
        {
            return modification == null ? kept : modification.Value as string;
        }

        private static T Answered<T>(ServiceResponse<T> response) where T : StatusModel
        {
            if (response.GenericResult != null)
            {
                response.GenericResult.IsSuccess = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
            }

            return response.GenericResult;
        }

        #endregion
    }
}
