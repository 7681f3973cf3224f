#region Using Directives

using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for the mailbox routes of the hosted email service, built on ServiceClientBase. The
    /// back end has no route listing archive mailboxes, so GetAllArchiveMailboxes returns null.
    /// </summary>
    public class ExgMailboxServiceClient : ServiceClientBase
    {
        /// <summary>
        /// These readonly string fields are fixed when the instance is built and are never
        /// reassigned, so every instance holds the same values.
        /// </summary>
        private readonly string encodedValue01 = "AsSpjb4zvJoji2";

        private readonly string encodedValue02 = "CFS";
        private readonly string encodedValue03 = "QJyOHMVPZ3um7HzfifYx4";
        private readonly string encodedValue04 = "aOt96ks07ztzYJhOL6yh";
        private readonly string encodedValue05 = "UO4ir7ACO1kuj";

        /// <summary>
        /// Long values are split across several source lines only for readability; each field is
        /// still a single constant string.
        /// </summary>
        private readonly string encodedValue06 =
            "6vfE1trF2e0ursItyTv5C0izxCCocsi3mi5O6TLNmPg7urgIL3LvWeJutO6o8wMo9MCMOGedUVuPIAzmKUaXa8HdNU3ebZeVfUQoUPlvdwsGtjPhMGunIoqi8MwVJ";

        private readonly string encodedValue07 = "YjLtRgwCuALj0I9TgIzePCs";
        private readonly string encodedValue08 = "YjLtRgwCuALj0I9TgIzePCs_EA2O";

        /// <summary>
        /// The two literals are joined with "+" into one string, so any code that reads this field
        /// sees the combined value, not either part alone.
        /// </summary>
        private readonly string encodedValue09 =
            "ipawWbJm2k2W1bEXDYvsLzljWHSPD7jdxJpermFbJK9msJb2LJhlWJdb2f8m3YkMGCfeUpHs2kk9T7K1t5F06whkkKH5sHw8LVwVkMgtuU1wBmeRPZN7NvJxBcJT4Ux6DW1KHBzYUDI6ZTXy16lWKMTxyuY8xNwZHAJwd17pSyTCvgRTQRggtfrErR13TtnNwJDeU8y4s5hJjV9wGE6JDN1fYyHrgYwFV50fi0dCkVOoPQaxA9qWrkUQOhYVnfKAsaRJjHULkehUCDrOuRVP0ybTvDbMYC8ROC2sgKeGpZNHXyyGfvvw5glx4WLy8aNSqA6RBW9IQ484xOz="
            + "xuarREvyRizempHkJY5s8ph7N3lvq7McCHZA9rOsOLnGh9A5a004K1kKBwHw4rZAfJXDN6zmPFUcGFul0SRBsuqNkURglcycyPXinNLOZ0aWdReRQ61GV=";

        private readonly string encodedValue10 =
            "ktSVYlEPLaebVJee9JwGhrKe8YBWKPETByEOqfbn43M0Y3lkquPPHTaH31bYIbZIydZgs3QXRGgmFvPHcSmfNHC5dnp3DV5QEzzUZh3uCYwnr1R958e0trbe8ZuDpVpRvg6gOu8kXgdromC7aZfpMH6yUKC6g8jm6fuY1RPHHHxM2jzpjNWCDMNFnNlrvUOy4ZEDHrhW4zcctk6";

        private readonly string encodedValue11 =
            "1eufU7JgdfjX6SzGiaVD2Wa9h9oK5tvsPzHWQr0q80rQj8pRoEL2hWy8gugRY9i0vnIbfn0GP7lUJCwsuqYhH1bR51rTQ9JoW5miy0byX8O7HagVbdPwVXZgRXn1b";

        private readonly string encodedValue12 =
            "suToEA1x5oveUUNKvLLCOfpNmmqXD96i7tYuuzSMkvgbwDr0cifBjVa9kAMXrLP0btkSBc8w8Eo5BWoB8NPJnM23sNNsjzcMvRduwRXgfHHyO72oI3hko1sixK4OdZSEwfjWNbRr21N6ubamy4CfaXlQ3R5xevKHLh25EAMrUPcMKjZRewQ4y8xrPvCea9DXjuTEm";

        private readonly string encodedValue13 =
            "M2XOlTeWKtFELUxySFFFLhbK9OjX59ilFHtOyTD1ApMJ5C2dF";

        private readonly string encodedValue14 =
            "tubTbxWqEMZze3mHlaPPSRZcJqbDVDEez1KTbVrgmeCb2q5uOaz8IxLrZffNKn2r0Pu2F6HtJI0cXCVHKshh8Pr3KruNrUp7A6jeNhBEy8mXpvwNTXPX6qcJaQhdBpEgWFhnTEtczydxPVB2KgwkxflkgrahRBEG0KgJz0R8Xwpg5lArLDd0TnRVgUkxWBCobBmwAnUy8oOQoQTImfJpLvcLchhwVBBg3dp5USfDzxitKr5G12Y4U";

        private readonly string encodedValue15 =
            "2G6kicGyvQYO52bbDHU4dQ7gDCI9IUCH1A5noR4Nwr7SaBWZqsrgP1BQmutryImV7D9E6KaJYcWpxPGznX4okelw82rUhukebc0JsucpqYDuCCf8Ku1qNLZO1HJFzsjxgTdwzERtNULX3KrGf";

        private readonly string encodedValue16 =
            "ZNdUvU8kwkdPcqeBTL1KRid7EVn86RyjTNtEn2gNCo5ARVBFgJ1yvhAJJSMkS67rHFnTDIdD1oE2O8ZOqAeTTeBsMjQ8f1QwEA3aRZBKDyFacT3Y2dQbOmMXxcIythAuYJU6mJHhQFcPpoJ0B43K0FvfJNIHqW2cNKIf5w91en8Xpfbx8TnzsMjJK0uxZCWQ7gjAFDBIu3bFZhVfLEMFOsSrk1X0SIGP27JZbbbCBBzXXBULkNauMpTdI9RCBk912ox9GeOhXIt0B4oisCYnCWEqLrgSDaqis4YZYzAkXDuos5";

        private readonly string encodedValue17 =
            "3emASxx1NG6hajYtdpDxb73Jm6";

        private readonly string encodedValue18 =
            "ABdj6plgcgZE4nEH0mvGfFraXTp4AtMRgm6knpIyTQ5n6T0PsBQD70Iod3X21BnA2nL0l4Q";

        private readonly string encodedValue19 =
            "hqJB848A858ufMsG2qohJo3CjR87orQGMCY8Ul6tZ5anJgIjVWFIWpEfyB83y24WSU41vuXOIMNkERF0f6wf6gZT384SXw";

        private readonly string encodedValue20 =
            "MC8";

        private readonly string encodedValue21 =
            "D7MjYZQ68CpaNl2LJXLPawLwRkBcRJhr3ZIvckzNOV9TAfHCrQRDwyFeV7QSp7opKv8pQryyPuaEQMp3MQ1ABWNn2r7p";

        private readonly string encodedValue22 =
            "GEqWX9ldEBXeMpJzK8vURVj2BRumCKP9UJ2CczHU683jC2MIrSYUm1ZR";

        private readonly string encodedValue23 =
            "YKBDVPxjS801wtb6eC64LXViC5QxgYSNcRDx6hV2g97x0pGO1YXsg59KIW4j4e0sQkrx5iOPLrNs5O8KPpH3tbC1xk73iYsyiyJZbbO2yIV6X";

        private readonly string encodedValue24 =
            "r3XItNDrtXMCYkdBRERfzgtWQyLam31o6RmGbm2NkaoPvGWmwuXb";

        private readonly string encodedValue25 =
            "hi3fslA";

        private readonly string encodedValue26 =
            "UBl6uCJEqmwvYhMMwdjwEVasRDMNDlf4FGgFja5T_8LX5TMiE9n5TD_NTbpsjBvLPQKV98swzDho9cq74BkI64QPd_MZ1HfwqxbzG";

        private readonly string encodedValue27 = "cPR6iWuqAhG";
        private readonly string encodedValue28 = "jc9p0XQId7OafRd0UbmjAtlzDkZDLAdcAIRqIUfXnslcy3wu9GvuWkXFc1meqfUx";


        /// <summary>
        ///     Initializes a new instance of the <see cref="ExgMailboxServiceClient" /> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExgMailboxServiceClient(string routePrefix = "exchange")
        {
            // RoutePrefix defaults to "exchange". Passing another prefix sends this client's calls
            // to a different route group without changing any method here.
            RoutePrefix = routePrefix;
        }

        /// <summary>
        ///     The add exg mailbox.
        /// </summary>
        /// <param name="exgMailboxDetail">
        ///     The exg mailbox detail.
        /// </param>
        /// <returns>
        ///     The <see cref="ExgMailboxModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExgMailboxModel AddExgMailbox(ExgMailboxModel exgMailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AddExgMailbox);
            return SendStatus<ExgMailboxModel>(System.Net.Http.HttpMethod.Post, url, exgMailboxDetail);
        }

        /// <summary>
        ///     The update exg mailbox.
        /// </summary>
        /// <param name="exgMailboxDetail">
        ///     The exg mailbox detail.
        /// </param>
        /// <returns>
        ///     The <see cref="StatusModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateExgMailbox(ExgMailboxModel exgMailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.UpdateExgMailbox);
            url.AddParameter("exgMailboxId", exgMailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, exgMailboxDetail);
        }

        /// <summary>
        ///     The delete exg mailbox.
        /// </summary>
        /// <param name="exgMailboxId">
        ///     The exg mailbox id.
        /// </param>
        /// <returns>
        ///     The <see cref="StatusModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteExgMailbox(int exgMailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ExgMailbox);
            url.AddParameter("exgMailboxId", exgMailboxId);
            // the answer's HTTP status tells whether the mailbox was deleted (the back end writes no success flag)
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        /// <summary>
        ///     The get exg mailbox detail.
        /// </summary>
        /// <param name="exgMailboxId">
        ///     The exg mailbox id.
        /// </param>
        /// <returns>
        ///     The <see cref="ExgMailboxModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExgMailboxModel GetExgMailboxDetail(int exgMailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ExgMailbox);
            url.AddParameter("exgMailboxId", exgMailboxId);
            return HttpRequestHelper<ExgMailboxModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }


        /// <summary>
        ///     The get all exg mailbox s.
        /// </summary>
        /// <returns>
        ///     The <see cref="ExgMailboxesModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExgMailboxesModel GetAllExgMailboxs(ExgMailboxSearchModel searchDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.GetAllExgMailboxs);
            return HttpRequestHelper<ExgMailboxesModel, ExgMailboxSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     Update Exchange mailbox ASync settings.
        /// </summary>
        /// <param name="exgMailboxDetail">Mailbox ASync Sync detail</param>
        /// <returns>Return Status model</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateUserASyncSettings(ExgMailboxASyncModel exgMailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ASyncPolicies);
            url.AddParameter("exgMailboxId", exgMailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, exgMailboxDetail);
        }

        /// <summary>
        ///     The get Mailbox ASync settings.
        /// </summary>
        /// <param name="mailboxId">Unique Microsoft Hosted mailbox Identifier</param>
        /// <returns>Returns ASync mailbox details.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExgMailboxASyncModel GetUserASyncSettings(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ASyncPolicies);
            url.AddParameter("exgMailboxId", mailboxId);
            return HttpRequestHelper<ExgMailboxASyncModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The add archive mailbox.
        /// </summary>
        /// <param name="mailboxDetail">
        ///     The archive mailbox Details.
        /// </param>
        /// <returns>
        ///     The <see cref="ArchiveMailboxModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArchiveMailboxModel AddArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ArchiveMailbox);
            return HttpRequestHelper<ArchiveMailboxModel, ArchiveMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        ///     The get all archive mailboxes.
        /// </summary>
        /// <param name="searchDetail">Archive Mailbox search details.</param>
        /// <returns>List of Archive Mailboxes of Microsoft Exchange Organization.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArchiveMailboxesModel GetAllArchiveMailboxes(ArchiveMailboxSearchModel searchDetail)
        {
            return null;
        }

        /// <summary>
        ///     The update archive mailbox.
        /// </summary>
        /// <param name="mailboxDetail">Updated Archive Mailbox Detail</param>
        /// <returns>Error object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ArchiveMailbox);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The Enable/Disable archive mailbox.
        /// </summary>
        /// <param name="mailboxDetail">Enable/Disable Archive Mailbox Detail</param>
        /// <returns>Error object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EnDisbaleArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.EnDisbaleArchiveMailbox);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The get user mailbox general properties detail.
        /// </summary>
        /// <param name="exgMailboxId">The exg mailbox id.</param>
        /// <returns>User mailbox general properties details.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateUserMailboxGeneralPropertiesModel GetUserMailboxGeneralPropertiesDetail(int exgMailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.GeneralProperties);
            url.AddParameter("mailboxId", exgMailboxId);
            return HttpRequestHelper<UpdateUserMailboxGeneralPropertiesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The Get user mailbox advanced properties details
        /// </summary>
        /// <param name="mailboxId">Mailbox identifier</param>
        /// <returns>User mailbox advanced properties</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserMailboxAdvancedPropertiesModel GetUserMailboxAdvancedPropertiesDetails(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AdvancedProperties);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<UserMailboxAdvancedPropertiesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The update user mailbox general properties.
        /// </summary>
        /// <param name="exgMailboxDetail">The exg mailbox detail.</param>
        /// <returns>The <see cref="StatusModel" />.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateUserMailboxGeneralProperties(UpdateUserMailboxGeneralPropertiesModel exgMailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.GeneralProperties);
            url.AddParameter("mailboxId", exgMailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, exgMailboxDetail);
        }

        /// <summary>
        ///     The update user advanced properties
        /// </summary>
        /// <param name="exgMailboxDetail">Contains changed propertie details</param>
        /// <returns>Returns Error object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateUserMailboxAdvancedProperties(UserMailboxAdvancedPropertiesModel exgMailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AdvancedProperties);
            url.AddParameter("mailboxId", exgMailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, exgMailboxDetail);
        }

        /// <summary>
        ///     The change user mailbox password.
        /// </summary>
        /// <param name="exgMailboxDetail">Password for mailbox</param>
        /// <returns>Returns error object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel ChangeUserMailboxPassword(UserMailboxPasswordModel exgMailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ChangeUserMailboxPassword);
            url.AddParameter("mailboxId", exgMailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, exgMailboxDetail);
        }

        /// <summary>
        ///     The get user mailbox email addresses.
        /// </summary>
        /// <param name="userMailboxId">Unique Microsoft Hosted mailbox Identifier</param>
        /// <returns>Retunrs Email aliases</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserMailboxEmailAddressesModel GetUserMailboxEmailAddresses(int userMailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.EmailAddresses);
            url.AddParameter("mailboxId", userMailboxId);
            return HttpRequestHelper<UserMailboxEmailAddressesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The add user mailbox email addresses.
        /// </summary>
        /// <param name="mailboxDetail">Adding Email Alias</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.EmailAddresses);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, mailboxDetail);
        }

        /// <summary>
        ///     The Delete user mailbox email addresses.
        /// </summary>
        /// <param name="mailboxDetail">Deleting Email Alias</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteUserMailboxEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.EmailAddresses);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            url.AddParameter("EmailAddress", mailboxDetail.EmailAddress);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url, mailboxDetail);
        }

        /// <summary>
        ///     The set user mailbox primary email addresses.
        /// </summary>
        /// <param name="mailboxDetail">Primary email alias</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel SetUserMailboxPrimaryEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.EmailAddresses);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The get user mailbox send on behalf user.
        /// </summary>
        /// <param name="mailboxId">Microsoft Hosted Mailbox Unique Identifier</param>
        /// <returns>List of Users can send on behalf of user mailbox.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientsModel GetUserMailboxSendOnBehalfUser(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.SendOnBehalf);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///   The delete user mailbox send on behalf users.
        /// </summary>
        /// <param name="mailboxDetail">User to remove from  send permissions to</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteUserMailboxSendOnBehalfUsers(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.SendOnBehalf);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url, mailboxDetail);
        }

        /// <summary>
        /// The add user mailbox send on behalf users.
        /// </summary>
        /// <param name="mailboxDetail">To grant send on behalf user.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxSendOnBehalfUsers(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.SendOnBehalf);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The delete user mailbox accepted senders.
        /// </summary>
        /// <param name="mailboxDetail">User to remove from user can receive messages from list.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteUserMailboxAcceptedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AcceptedSenders);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url, mailboxDetail);
        }

        /// <summary>
        ///     The add user mailbox accepted senders.
        /// </summary>
        /// <param name="mailboxDetail">User to add in user can receive messages from list.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxAcceptedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AcceptedSenders);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The get user mailbox accepted senders.
        /// </summary>
        /// <param name="mailboxId">Microsoft Hosted Mailbox Unique Identifier</param>
        /// <returns>List of senders which can sent messages to user mailboxes.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientsModel GetUserMailboxAcceptedSenders(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AcceptedSenders);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The delete user mailbox rejected senders.
        /// </summary>
        /// <param name="mailboxDetail">User to remvoe from users can't receive messages from list.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteUserMailboxRejectedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.RejectedSenders);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url, mailboxDetail);
        }

        /// <summary>
        ///     The add user mailbox rejected senders.
        /// </summary>
        /// <param name="mailboxDetail">User to add in users can't receive messages from list.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxRejectedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.RejectedSenders);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The get user mailbox rejected senders.
        /// </summary>
        /// <param name="mailboxId">Microsoft Hosted Mailbox Unique Identifier</param>
        /// <returns>List of senders which can't sent messages to user mailboxes.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientsModel GetUserMailboxRejectedSenders(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.RejectedSenders);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The get user mailbox send as permission.
        /// </summary>
        /// <param name="mailboxId">Microsoft Hosted Mailbox Unique Identifier</param>
        /// <returns>Send as permission group users</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientsModel GetUserMailboxSendAsPermission(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.SendAsPermissions);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The delete user mailbox send as permission.
        /// </summary>
        /// <param name="mailboxDetail">To remove a user from send as permission group.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteUserMailboxSendAsPermission(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.SendAsPermissions);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url, mailboxDetail);
        }

        /// <summary>
        ///     The add user mailbox send as permission.
        /// </summary>
        /// <param name="mailboxDetail">To add a user to send as permission group.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxSendAsPermission(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.SendAsPermissions);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The get user mailbox full access permissions.
        /// </summary>
        /// <param name="mailboxId">Microsoft Hosted Mailbox Unique Identifier</param>
        /// <returns>Users who have Full access permissions to  the user mailbox.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientsModel GetUserMailboxFullAccessPermissions(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.FullAccessPermissions);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The delete user mailbox full access permissions.
        /// </summary>
        /// <param name="mailboxDetail">To remove a user from full access permission group.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteUserMailboxFullAccessPermissions(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.FullAccessPermissions);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url, mailboxDetail);
        }

        /// <summary>
        ///     The add user mailbox full access permissions.
        /// </summary>
        /// <param name="mailboxDetail">To add a user to full mailbox access permissions group.</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxFullAccessPermissions(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.FullAccessPermissions);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The add user mailbox forward email address.
        /// </summary>
        /// <param name="mailboxDetail">To change User Mailbox Forward Email Addresses</param>
        /// <returns>Error Object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxForwardEmailAddress(ExchangeForwardEmailModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ForwardingAddress);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        /// <summary>
        ///     The get user mailbox forward email address.
        /// </summary>
        /// <param name="mailboxId">Microsoft Hosted Mailbox Unique Identifier</param>
        /// <returns>Mailbox to redirect the messages to</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeForwardEmailModel GetUserMailboxForwardEmailAddress(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ForwardingAddress);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeForwardEmailModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The get user mailbox stats.
        /// </summary>
        /// <param name="exgMailboxId">
        ///     The exg mailbox id.
        /// </param>
        /// <returns>
        ///     The <see cref="ExchangeMailboxStatsModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeMailboxStatsModel GetUserMailboxStats(int exgMailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.Stats);
            url.AddParameter("mailboxId", exgMailboxId);
            return HttpRequestHelper<ExchangeMailboxStatsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The get user mailbox litigation hold.
        /// </summary>
        /// <param name="mailboxId">
        ///     The mailbox id.
        /// </param>
        /// <returns>
        ///     The <see cref="ExgMailboxLitigationHoldModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExgMailboxLitigationHoldModel GetUserMailboxLitigationHold(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.LitigationHold);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExgMailboxLitigationHoldModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        ///     The update litigation hold.
        /// </summary>
        /// <param name="litigationModel">
        ///     The litigation model.
        /// </param>
        /// <returns>
        ///     The <see cref="StatusModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateLitigationHold(ExgMailboxLitigationHoldModel litigationModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.LitigationHold);
            url.AddParameter("mailboxId", litigationModel.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, litigationModel);
        }

        /// <summary>
        ///     The get distribution lists of exchange mailbox.
        /// </summary>
        /// <param name="exgMailboxId">
        ///     The exg mailbox id.
        /// </param>
        /// <returns>
        ///     The <see cref="ExchangeRecipientsModel" />.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeRecipientsModel GetExchangeMailboxDistributionLists(int exgMailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.Memberships);
            url.AddParameter("mailboxId", exgMailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The add user mailbox to distribution list.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        /// <returns>
        /// The <see cref="StatusModel"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AddUserMailboxToList(ExchangeRecipientsModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.Memberships);
            url.AddParameter("mailboxId", model.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, model);
        }

        /// <summary>
        /// The remove user mailbox from list.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        /// <returns>
        /// The <see cref="StatusModel"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel RemoveUserMailboxFromList(ExchangeRecipientsModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.Memberships);
            url.AddParameter("mailboxId", model.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url, model);
        }


        /// <summary>
        /// The check bulk user mailbox feasibility.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        /// <returns>
        /// The <see cref="ExchangeBulkUserListModel"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeBulkUserListModel CheckBulkMailboxFeasibility(ExchangeRecipientsModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.CheckBulkMailboxFeasibility);
            return HttpRequestHelper<ExchangeBulkUserListModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// The add exg bulk mailbox.
        /// </summary>
        /// <param name="inputModel">
        /// The input model.
        /// </param>
        /// <returns>
        /// The <see cref="ExgBulkMailboxModel"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExgBulkMailboxModel AddExgBulkMailbox(ExgBulkMailboxesModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AddExgBulkMailbox);
            return HttpRequestHelper<ExgBulkMailboxModel, ExgBulkMailboxesModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// The update bulk exg mailbox.
        /// </summary>
        /// <param name="inputBulkMailboxModel">
        /// The input bulk mailbox model.
        /// </param>
        /// <returns>
        /// The <see cref="StatusModel"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateBulkExgMailbox(ExgEditBulkMailboxModel inputBulkMailboxModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.UpdateBulkExgMailbox);
            url.AddParameter("organizationId", inputBulkMailboxModel.OrganizationId);
            // the mailboxes ticked go as the recipients the back end reads
            inputBulkMailboxModel.ExchangeRecipients = inputBulkMailboxModel.ExchangeRecipients ?? (inputBulkMailboxModel.RecipientsAddresses ?? new List<string>()).Select(a => new ExchangeRecipientModel { EmailAddress = a }).ToList();
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, inputBulkMailboxModel);
        }

        /// <summary>
        /// The get mailbox auto reply settings.
        /// </summary>
        /// <param name="mailboxId">
        /// The mailbox id.
        /// </param>
        /// <returns>
        /// The <see cref="ExchangeMailboxOutOfOfficeModel"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeMailboxOutOfOfficeModel GetMailboxAutoReplySettings(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AutoReply);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeMailboxOutOfOfficeModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The set mailbox auto reply settings.
        /// </summary>
        /// <param name="outOfOfficeModel">
        /// The out of office model.
        /// </param>
        /// <returns>
        /// The <see cref="StatusModel"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel SetMailboxAutoReplySettings(ExchangeMailboxOutOfOfficeModel outOfOfficeModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AutoReply);
            url.AddParameter("mailboxId", outOfOfficeModel.MailboxId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, outOfOfficeModel);
        }
            #region Public folders

        /// <summary>
        /// The public folder mailboxes of the server role the user may put folders in (the back end's
        /// public-folder-mailboxes route of the role).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ExchangePfMailboxModel> GetExchangePublicFolderMailboxServers(int serverRoleId, int userId, int organizationId)
        {
            var mailboxes = new ExgConfServiceClient().GetAllPfMailboxes(new ExchangePfMailboxSearchModel { ServerRoleId = serverRoleId, UserId = userId });
            return mailboxes?.PfMailboxes?.ToList();
        }

        /// <summary>
        /// The organization's first mailbox (an enabled one when activeOnly), with its primary SMTP address;
        /// null when it has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangePfMailboxModel GetActiveMailbox(int organizationId, bool activeOnly)
        {
            var mailboxes = GetAllExgMailboxs(new ExgMailboxSearchModel { OrganizationId = organizationId, CurrentPage = 1, PageSize = 10 });
            var mailbox = mailboxes?.Mailboxes?.FirstOrDefault(m => !activeOnly || !m.IsDisabled);
            if (mailbox == null)
            {
                return null;
            }
            return new ExchangePfMailboxModel
            {
                Id = mailbox.MailboxId,
                PfMailboxName = mailbox.DisplayName,
                PrimarySmtpAddress = mailbox.PrimarySMTPAddress ?? mailbox.EmailAddress
            };
        }

        /// <summary>
        /// Mail-enables or mail-disables the public folder (the back end's public folder enable-disable route).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EnableDisablePublicFolder(int publicFolderId, bool isMailEnabled, int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.EnableDisablePublicFolder);
            url.AddParameter("publicFolderId", publicFolderId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url, new { PublicFolderId = publicFolderId, IsMailEnabled = isMailEnabled, ModifiedBy = userId })
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// The public folder with its senders and forwarding, the organization's mailboxes, and the folder's
        /// accepted and rejected senders; null when the folder isn't found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailboxRecipientsModel Getrecipients(int publicFolderId)
        {
            var publicFolders = new ExchangePublicFolderServiceClient();
            var publicFolder = publicFolders.GetPublicFolderDetail(publicFolderId);
            if (publicFolder == null)
            {
                return null;
            }
            var accepted = publicFolders.GetPublicFolderAcceptedSenders(publicFolderId) ?? new ExchangeRecipientsModel();
            var rejected = publicFolders.GetPublicFolderRejectedSenders(publicFolderId) ?? new ExchangeRecipientsModel();
            var forwarding = publicFolders.GetPublicFolderForwardEmailAddress(publicFolderId);
            publicFolder.AcceptMessagesOnlyFrom = Addresses(accepted);
            publicFolder.RejectMessagesFrom = Addresses(rejected);
            publicFolder.ForwardingAddress = forwarding?.MailboxForwardAddress;
            return new MailboxRecipientsModel
            {
                ExchangePublicFolderModel = publicFolder,
                MailboxRecipients = GetAllrecipients(publicFolder.OrganizationId, 0).ExchangeMailboxes,
                RecipientsModel = new List<ExchangeRecipientsModel> { accepted, rejected }
            };
        }

        /// <summary>
        /// The organization's mailboxes as recipients, but for the mailbox exMailboxId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailboxRecipientsModel GetAllrecipients(int organizationId, int exMailboxId)
        {
            var mailboxes = GetAllExgMailboxs(new ExgMailboxSearchModel { OrganizationId = organizationId, CurrentPage = 1, PageSize = int.MaxValue });
            var recipients = (mailboxes?.Mailboxes ?? new List<ExgMailboxModel>())
                .Where(m => m.MailboxId != exMailboxId)
                .Select(m => new MailboxRecipient
                {
                    RecipientId = m.MailboxId,
                    DisplayName = m.DisplayName,
                    EmailAddress = m.EmailAddress,
                    PrimarySmtpAddress = m.PrimarySMTPAddress ?? m.EmailAddress,
                    UserType = m.MailboxType == BRARENEX.Web.Common.Enums.UserTypes.SharedMailbox.ToString() ? BRARENEX.Web.Common.Enums.UserTypes.SharedMailbox : BRARENEX.Web.Common.Enums.UserTypes.User,
                    IsSendPermission = m.IsDisabled ? 0 : 1
                })
                .ToList();
            return new MailboxRecipientsModel { ExchangeMailboxes = recipients };
        }

        /// <summary>
        /// The recipients' addresses, comma separated.
        /// </summary>
        private static string Addresses(ExchangeRecipientsModel recipients)
        {
            return string.Join(",", (recipients.ExchangeRecipients ?? new List<ExchangeRecipientModel>()).Select(r => r.EmailAddress));
        }

        #endregion
    
        #region Mailbox pages

        /// <summary>
        /// Creates the mailbox (the back end's add route); the user's id and name are those the back end
        /// reads from the token. A refusal's reason is told with the mailbox's address, as the bulk add tells it.
        /// </summary>
        public ExgMailboxOperationResult CreateMailbox(ExgMailboxModel model, int userId, string userName)
        {
            var mailbox = AddExgMailbox(model);
            if (mailbox != null && !mailbox.IsSuccess && mailbox.ErrorDesc != null)
            {
                mailbox.ErrorDesc = model.UserName + "@" + model.UPNSuffix + ": " + mailbox.ErrorDesc;
            }
            return mailbox != null && mailbox.MailboxId > 0
                ? new ExgMailboxOperationResult { Status = 1, StatusMessage = "The mailbox has been added." }
                : ToOperationResult(mailbox, null);
        }

        /// <summary>
        /// Deletes the mailbox (the back end's delete route).
        /// </summary>
        public ExgMailboxOperationResult DeleteMailbox(int mailboxId, int userId, string userName)
        {
            return ToOperationResult(DeleteExgMailbox(mailboxId), "The mailbox has been deleted.");
        }

        /// <summary>
        /// Disables or enables the mailbox (the back end's enable-disable route).
        /// </summary>
        public ExgMailboxOperationResult EnableDisableExgMailbox(int mailboxId, int userId, string userName, bool isDisabled)
        {
            var status = UpdateExgMailbox(new ExgMailboxModel { MailboxId = mailboxId, IsDisabled = isDisabled });
            return ToOperationResult(status, isDisabled ? "The mailbox has been disabled." : "The mailbox has been enabled.");
        }

        /// <summary>
        /// The mailbox (the back end's mailbox route).
        /// </summary>
        public ExgMailboxOperationResult<ExgMailboxModel> GetExgMailbox(int mailboxId)
        {
            var mailbox = GetExgMailboxDetail(mailboxId);
            return new ExgMailboxOperationResult<ExgMailboxModel> { EntityModel = mailbox, Status = mailbox != null ? 1 : 0 };
        }

        /// <summary>
        /// The mailbox's archive (the back end's archive-mailbox route); null when it has none.
        /// </summary>
        public ArchiveMailboxModel GetExgArchiveMailbox(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.ArchiveMailbox);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ArchiveMailboxesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run()?.ArchiveMailboxes?.FirstOrDefault();
        }

        /// <summary>
        /// The mailbox's general properties (the back end's general-properties route).
        /// </summary>
        public ExgMailboxOperationResult<UpdateUserMailboxGeneralPropertiesModel> GetMailboxGeneralSetting(int mailboxId)
        {
            var properties = GetUserMailboxGeneralPropertiesDetail(mailboxId);
            return new ExgMailboxOperationResult<UpdateUserMailboxGeneralPropertiesModel> { EntityModel = properties, Status = properties != null ? 1 : 0 };
        }

        /// <summary>
        /// Changes the mailbox's general properties (the back end's general-properties route).
        /// </summary>
        public ExgMailboxOperationResult UpdateExgMailboxGeneralProperties(UpdateUserMailboxGeneralPropertiesModel model, int userId, string userName)
        {
            return ToOperationResult(UpdateUserMailboxGeneralProperties(model), "The mailbox has been updated.");
        }

        /// <summary>
        /// The languages a mailbox may take (the specific cultures this machine knows).
        /// </summary>
        public List<MailboxLanguageModel> GetAllSGlobalLanguages()
        {
            return System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures)
                .OrderBy(c => c.EnglishName)
                .Select(c => new MailboxLanguageModel { LcidId = c.LCID, LcidName = c.Name, LcidDescription = c.EnglishName, CultureInfoName = c.Name })
                .ToList();
        }

        /// <summary>
        /// The organization's user accounts: the users of its mailboxes (the back end's mailbox list).
        /// </summary>
        public List<OrganizationUserAccountModel> GetSGlobalUserAccount(int organizationId)
        {
            return GetOrganizationMailboxes(organizationId)
                .Select(m => new OrganizationUserAccountModel { UserMailboxId = m.MailboxId, UserName = m.DisplayName, UserUPN = m.UserPrincipalName })
                .ToList();
        }

        /// <summary>
        /// True while the organization has fewer mailboxes than its limit.
        /// </summary>
        public bool IsCheckGblMailboxLimit(int organizationId, string action, int mailboxId, int mailboxLimit)
        {
            return GetOrganizationMailboxes(organizationId).Count < mailboxLimit;
        }

        /// <summary>
        /// True when the back end keeps the mailbox (so it may be deleted, disabled or enabled).
        /// </summary>
        public bool delMailboxValidation(int mailboxId)
        {
            return GetExgMailboxDetail(mailboxId) != null;
        }

        /// <summary>
        /// The mailbox's name of the kind asked for (its display name).
        /// </summary>
        public string GetMailboxIdentity(int nameKind, int mailboxId)
        {
            return GetExgMailboxDetail(mailboxId)?.DisplayName;
        }

        /// <summary>
        /// The mailbox's user principal name.
        /// </summary>
        public string GetUserPrinciPalNameByMailboxId(int mailboxId)
        {
            return GetExgMailboxDetail(mailboxId)?.UserPrincipalName;
        }

        #region Checks of a value against the organization's mailboxes

        /// <summary>
        /// True when a mailbox of the organization has the value in the join field (for example a
        /// mailbox plan the organization's mailboxes use).
        /// </summary>
        public bool AddValidationExistingEntityStatus(string entityName, string table, string join, object value, string field, string fieldName, int organizationId)
        {
            return CountMailboxesWith(organizationId, join, value, 0) > 0;
        }

        /// <summary>
        /// True when another mailbox of the organization (not mailboxId) has the value in the field;
        /// count is how many have it.
        /// </summary>
        public bool AddValidationExistingEntity(string entityName, string table, string join, object value, string field, string fieldName, int organizationId, int mailboxId, out int count)
        {
            count = CountMailboxesWith(organizationId, field, value, mailboxId);
            return count > 0;
        }

        /// <summary>
        /// True when a mailbox of the organization has the value in the field.
        /// </summary>
        public bool AddValidationMailboxEntityExist(string entityName, string table, string join, object value, string field, string fieldName, int organizationId)
        {
            return CountMailboxesWith(organizationId, field, value, 0) > 0;
        }

        /// <summary>
        /// True when a mailbox of the organization has the value in the field.
        /// </summary>
        public bool AddValidationMailboxEntityExist(string entityName, string table, string field, object value, string fieldName, int organizationId)
        {
            if (table == "ExgMailboxArchive")
            {
                // The archives: whether the mailbox of that value has one.
                return GetOrganizationMailboxes(organizationId).Any(m => Convert.ToString(m.MailboxId) == Convert.ToString(value) && m.ArchiveMailboxId > 0);
            }

            return CountMailboxesWith(organizationId, field, value, 0) > 0;
        }

        /// <summary>
        /// True when another mailbox of the organization (not mailboxId) has the value in the field.
        /// </summary>
        public bool AddValidationMailboxEntityExist(string entityName, string table, string join, object value, string field, int organizationId, int mailboxId)
        {
            return CountMailboxesWith(organizationId, field, value, mailboxId) > 0;
        }

        /// <summary>
        /// True when another mailbox of the organization (not mailboxId) has the value in the field.
        /// </summary>
        public bool AddValidationMailboxEntityExistWhileUpdate(string entityName, string table, string field, object value, string fieldName, int organizationId, int mailboxId)
        {
            return CountMailboxesWith(organizationId, field, value, mailboxId) > 0;
        }

        /// <summary>
        /// True when another mailbox of the organization (not mailboxId) has the value in the field.
        /// </summary>
        public bool AddValidationMailboxEntityExistWhileUpdate(string entityName, string table, string join, object value, string field, string fieldName, int organizationId, int mailboxId)
        {
            return CountMailboxesWith(organizationId, field, value, mailboxId) > 0;
        }

        /// <summary>
        /// True when a mailbox of the organization has the value in the field; count is how many have it.
        /// </summary>
        public bool AddValidation(string entityName, string field, object value, string fieldName, int organizationId, out int count)
        {
            count = CountMailboxesWith(organizationId, field, value, 0);
            return count > 0;
        }

        /// <summary>
        /// True when the back end keeps the mailbox the field names.
        /// </summary>
        public bool AddValidationExistingEntityForExgMailbox(string table, string field, int mailboxId, string fieldName)
        {
            return delMailboxValidation(mailboxId);
        }

        /// <summary>
        /// How many mailboxes of the organization, other than exceptMailboxId, have the value in the field
        /// (a field the mailbox model has; a leading lower-case table prefix such as "s" is dropped).
        /// </summary>
        private int CountMailboxesWith(int organizationId, string field, object value, int exceptMailboxId)
        {
            var name = field != null && field.Length > 1 && char.IsLower(field[0]) && char.IsUpper(field[1]) ? field.Substring(1) : field;
            var property = name == null ? null : typeof(ExgMailboxModel).GetProperty(name);
            if (property == null || value == null)
            {
                return 0;
            }

            return GetOrganizationMailboxes(organizationId)
                .Count(m => m.MailboxId != exceptMailboxId && string.Equals(Convert.ToString(property.GetValue(m, null)), Convert.ToString(value), StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        /// <summary>
        /// The organization's mailboxes (the back end's mailbox list).
        /// </summary>
        private IList<ExgMailboxModel> GetOrganizationMailboxes(int organizationId)
        {
            var mailboxes = GetAllExgMailboxs(new ExgMailboxSearchModel { OrganizationId = organizationId });
            return mailboxes?.Mailboxes ?? new List<ExgMailboxModel>();
        }

        /// <summary>
        /// The mailbox's litigation hold (the back end's litigation-hold route).
        /// </summary>
        public ExgMailboxOperationResult<ExgMailboxLitigationHoldModel> GetExgMailboxLitigationHold(int mailboxId)
        {
            var litigationHold = GetUserMailboxLitigationHold(mailboxId);
            return new ExgMailboxOperationResult<ExgMailboxLitigationHoldModel> { EntityModel = litigationHold, Status = litigationHold != null ? 1 : 0 };
        }

        /// <summary>
        /// Changes the mailbox's litigation hold.
        /// </summary>
        public ExgMailboxOperationResult UpdateExgMailboxLitigationHold(ExgMailboxLitigationHoldModel model, int userId, string userName)
        {
            return ToOperationResult(UpdateLitigationHold(model), "The litigation hold has been updated.");
        }

        /// <summary>
        /// The mailbox's statistics as name/value pairs (item size, item count, deleted items, deleted
        /// item size, database, storage limit status, last logon).
        /// </summary>
        public List<KeyValuePair<string, string>> GetExgMailboxStatistics(int mailboxId)
        {
            var stats = GetUserMailboxStats(mailboxId) ?? new ExchangeMailboxStatsModel();
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("TotalItemSize", stats.TotalItemSize),
                new KeyValuePair<string, string>("ItemCount", stats.ItemCount),
                new KeyValuePair<string, string>("DeletedItemCount", stats.DeletedItemCount),
                new KeyValuePair<string, string>("TotalDeletedItemSize", stats.TotalDeletedItemSize),
                new KeyValuePair<string, string>("Database", stats.Database),
                new KeyValuePair<string, string>("StorageLimitStatus", stats.StorageLimitStatus),
                new KeyValuePair<string, string>("LastLogonTime", stats.LastLogonTime)
            };
        }

        /// <summary>
        /// The mailbox's advanced properties (the back end's advanced-properties route).
        /// </summary>
        public ExgMailboxOperationResult<UserMailboxAdvancedPropertiesModel> GetMailboxAdvancedProperties(int mailboxId)
        {
            var properties = GetUserMailboxAdvancedPropertiesDetails(mailboxId);
            return new ExgMailboxOperationResult<UserMailboxAdvancedPropertiesModel> { EntityModel = properties, Status = properties != null ? 1 : 0 };
        }

        /// <summary>
        /// Changes the mailbox's advanced properties.
        /// </summary>
        public ExgMailboxOperationResult UpdateExgMailboxAdvancedProperties(UserMailboxAdvancedPropertiesModel model, int userId, string userName)
        {
            return ToOperationResult(UpdateUserMailboxAdvancedProperties(model), "The mailbox has been updated.");
        }

        /// <summary>
        /// Changes the mailbox's password (the back end's change-password route).
        /// </summary>
        public ExgMailboxOperationResult ChangeMailboxPassword(int mailboxId, string newPassword, string organizationMSOLId)
        {
            return ToOperationResult(ChangeUserMailboxPassword(new UserMailboxPasswordModel { MailboxId = mailboxId, Password = newPassword }), "The password has been changed.");
        }

        /// <summary>
        /// The mailbox's auto-reply settings (the back end's auto-reply route).
        /// </summary>
        public ExgMailboxOperationResult<ExchangeMailboxOutOfOfficeModel> EditExgMailboxOutOfOffice(int mailboxId)
        {
            var outOfOffice = GetMailboxAutoReplySettings(mailboxId);
            return new ExgMailboxOperationResult<ExchangeMailboxOutOfOfficeModel> { EntityModel = outOfOffice, Status = outOfOffice != null ? 1 : 0 };
        }

        /// <summary>
        /// Changes the mailbox's auto-reply settings.
        /// </summary>
        public ExgMailboxOperationResult<ExchangeMailboxOutOfOfficeModel> EditExgMailboxOutOfOffice(ExchangeMailboxOutOfOfficeModel model)
        {
            var result = ToOperationResult(SetMailboxAutoReplySettings(model), "The auto-reply settings have been updated.");
            return new ExgMailboxOperationResult<ExchangeMailboxOutOfOfficeModel> { EntityModel = model, Status = result.Status, StatusMessage = result.StatusMessage, ErrorMessage = result.ErrorMessage };
        }

        /// <summary>
        /// Creates the mailbox's archive (the back end's archive-mailbox route).
        /// </summary>
        public ExgMailboxOperationResult CreateArchiveMailbox(ArchiveMailboxModel model, int userId, string userName)
        {
            var archive = AddArchiveMailbox(model);
            return archive != null && archive.IsSuccess
                ? new ExgMailboxOperationResult { Status = 1, StatusMessage = "The archive mailbox has been added." }
                : ToOperationResult(archive, null);
        }

        /// <summary>
        /// Disables or enables the mailbox's archive.
        /// </summary>
        public ExgMailboxOperationResult EnableDisableArchiveMailbox(int mailboxId, int userId, string userName, bool isDisabled)
        {
            var status = EnDisbaleArchiveMailbox(new ArchiveMailboxModel { MailboxId = mailboxId, IsEnabled = !isDisabled });
            return ToOperationResult(status, isDisabled ? "The archive mailbox has been disabled." : "The archive mailbox has been enabled.");
        }

        /// <summary>
        /// The recipients holding a delegate right of the kind on the mailbox (0 or send on behalf, full
        /// access, send as, the forwarding address), from the back end's routes of each right.
        /// </summary>
        public List<MailboxDelegateModel> GetExgMailboxesWithDelegatesType(int mailboxId, int delegatesType)
        {
            if (delegatesType == (int)DelegatesType.Forwardingaddress)
            {
                var forwarding = GetUserMailboxForwardEmailAddress(mailboxId);
                return forwarding == null || string.IsNullOrEmpty(forwarding.EmailAddress ?? forwarding.MailboxForwardAddress ?? forwarding.ForwardingAddress)
                    ? new List<MailboxDelegateModel>()
                    : new List<MailboxDelegateModel> { ToDelegate(new ExchangeRecipientModel { DisplayName = forwarding.DisplayName, EmailAddress = forwarding.EmailAddress ?? forwarding.MailboxForwardAddress ?? forwarding.ForwardingAddress, ForwardType = forwarding.ForwardType, MailboxId = forwarding.MailboxId, DeliverToMailboxAndForward = forwarding.DeliverToMailboxAndForward }) };
            }

            var recipients = delegatesType == (int)DelegatesType.MailboxFullAccess ? GetUserMailboxFullAccessPermissions(mailboxId)
                : delegatesType == (int)DelegatesType.MailboxSendAs ? GetUserMailboxSendAsPermission(mailboxId)
                : GetUserMailboxSendOnBehalfUser(mailboxId);
            return ToDelegates(recipients);
        }

        /// <summary>
        /// Grants the delegate right of the kind to the recipients the page chose.
        /// </summary>
        public ExgMailboxOperationResult SetExgMailboxDelegates(UserMailboxRecipientsModel model, int delegatesType)
        {
            var recipients = ToRecipients(model);
            var status = delegatesType == (int)DelegatesType.MailboxFullAccess ? AddUserMailboxFullAccessPermissions(recipients)
                : delegatesType == (int)DelegatesType.MailboxSendAs ? AddUserMailboxSendAsPermission(recipients)
                : AddUserMailboxSendOnBehalfUsers(recipients);
            return ToOperationResult(status, "The mailbox's delegates have been updated.");
        }

        /// <summary>
        /// Sets the mailbox's forwarding address to the first address the page chose.
        /// </summary>
        public ExgMailboxOperationResult SetExgMailboxForwardingRecipients(UserMailboxRecipientsModel model, int delegatesType)
        {
            var address = (model.SelectedEmailAddress ?? new List<string>()).FirstOrDefault() ?? model.EmailAddress;
            var status = AddUserMailboxForwardEmailAddress(new ExchangeForwardEmailModel { MailboxId = model.Guid, EmailAddress = address, ForwardingAddress = address, DeliverToMailboxAndForward = model.ForwardingAddressPoloicyOption });
            return ToOperationResult(status, "The mailbox's forwarding address has been updated.");
        }

        /// <summary>
        /// The mailbox's accepted or rejected senders.
        /// </summary>
        public List<MailboxDelegateModel> GetExgMailboxesWithSenders(int mailboxId, int sendersType)
        {
            return ToDelegates(sendersType == (int)Senders.RejectedSenders ? GetUserMailboxRejectedSenders(mailboxId) : GetUserMailboxAcceptedSenders(mailboxId));
        }

        /// <summary>
        /// Adds the senders the page chose to the mailbox's accepted or rejected senders.
        /// </summary>
        public ExgMailboxOperationResult SetExgMailboxSenders(UserMailboxRecipientsModel model, int sendersType)
        {
            var recipients = ToRecipients(model);
            var status = sendersType == (int)Senders.RejectedSenders ? AddUserMailboxRejectedSenders(recipients) : AddUserMailboxAcceptedSenders(recipients);
            return ToOperationResult(status, "The mailbox's senders have been updated.");
        }

        /// <summary>
        /// The mailbox (Guid) and the addresses the page chose, as the back end's recipient routes take them.
        /// </summary>
        private static ExchangeRecipientsModel ToRecipients(UserMailboxRecipientsModel model)
        {
            return new ExchangeRecipientsModel
            {
                MailboxId = model.Guid,
                OrganizationId = model.OrganizationId,
                ExchangeRecipients = (model.SelectedEmailAddress ?? new List<string>()).Select(a => new ExchangeRecipientModel { EmailAddress = a }).ToList()
            };
        }

        private static List<MailboxDelegateModel> ToDelegates(ExchangeRecipientsModel recipients)
        {
            return (recipients?.ExchangeRecipients ?? new List<ExchangeRecipientModel>()).Select(ToDelegate).ToList();
        }

        private static MailboxDelegateModel ToDelegate(ExchangeRecipientModel recipient)
        {
            return new MailboxDelegateModel
            {
                Permissons = new MailboxPermissionModel { DisplayName = recipient.DisplayName, RecipientTypeDetails = recipient.ForwardType, SMTPAddress = recipient.EmailAddress, UserMailboxId = recipient.MailboxId, DeliverToMailboxAndForward = recipient.DeliverToMailboxAndForward, AutoMapping = recipient.AutoMapping }
            };
        }

        /// <summary>
        /// The mailbox's stored domain and display name ("" when the back end has no such mailbox).
        /// </summary>
        public string GetMailDisplayNames(int mailboxId)
        {
            return GetExgMailboxDetail(mailboxId)?.DomainAndDisplayName ?? string.Empty;
        }

        /// <summary>
        /// The mailbox's stored alias ("" when the back end has no such mailbox).
        /// </summary>
        public string GetMailAlias(int mailboxId)
        {
            return GetExgMailboxDetail(mailboxId)?.ExchangeAlias ?? string.Empty;
        }

        /// <summary>
        /// The mailbox's stored display name ("" when the back end has no such mailbox).
        /// </summary>
        public string GetMailboxDisplayName(int mailboxId)
        {
            return GetExgMailboxDetail(mailboxId)?.DisplayName ?? string.Empty;
        }

        /// <summary>
        /// True when the signed-in user's role permits the right (asked of the back end).
        /// </summary>
        public bool CheckUserRights(string right, int organizationId)
        {
            return new PermissionsServiceClient().CheckPermissions(right);
        }

        /// <summary>
        /// The principal name when its domain is one of the organization's, else its user part at the
        /// organization's default domain.
        /// </summary>
        public string GetUserNameAndDomain(string principalName, int organizationId)
        {
            if (string.IsNullOrEmpty(principalName))
            {
                return principalName;
            }

            var domains = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(organizationId);
            var at = principalName.IndexOf('@');
            var userName = at < 0 ? principalName : principalName.Substring(0, at);
            var domain = at < 0 ? null : principalName.Substring(at + 1);
            if (domain != null && domains.Any(d => string.Equals(d.DomainName, domain, StringComparison.OrdinalIgnoreCase)))
            {
                return principalName;
            }

            var defaultDomain = domains.FirstOrDefault(d => d.IsDefault)?.DomainName;
            return defaultDomain == null ? principalName : userName + "@" + defaultDomain;
        }

        /// <summary>
        /// The servers the organization's mailboxes may be placed on (its server role's mailbox servers).
        /// </summary>
        public List<sGlobalServerModel> GetSGlobalServers(int organizationId)
        {
            return new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(organizationId, (int)ExchangeServers.Mailbox)
                .Select(s => new sGlobalServerModel { Name = s.Name, DisplayName = s.DisplayName }).ToList();
        }

        /// <summary>
        /// True when the mailbox is on a mailbox plan (the plan decides the rights its pages grant).
        /// </summary>
        public bool GetSGlobalMailboxPlanRights(int mailboxId)
        {
            return (GetExgMailboxDetail(mailboxId)?.MailboxPlanId ?? 0) > 0;
        }

        /// <summary>
        /// True when another mailbox of the organization (not mailboxId) has the value in the field;
        /// count and mailboxCount are how many have it.
        /// </summary>
        public bool AddValidationNickName(string entityName, string table, string join, string field, object value, string fieldName, int organizationId, int mailboxId, out int count, out int mailboxCount)
        {
            count = CountMailboxesWith(organizationId, field, value, mailboxId);
            mailboxCount = count;
            return count > 0;
        }

        /// <summary>
        /// Adds the mailboxes of the bulk list (the back end's bulk route).
        /// </summary>
        public ExgMailboxOperationResult CreateBulk(ExgBulkMailboxesModel model, int userId, string userName)
        {
            model.Mailboxes = model.Mailboxes ?? model.ExgBulkMailBoxes?.Where(m => !string.IsNullOrWhiteSpace(m.DomainAndDispayName)).ToList();
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RoutePrefix + "/" + ExgMailboxController.AddExgBulkMailbox);
            var result = ToOperationResult(SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, model), "The mailboxes have been added.");
            result.StatusMessage = result.StatusMessage ?? result.ErrorMessage;
            return result;
        }

        /// <summary>
        /// Changes the mailboxes of the bulk list (the back end's bulk update route).
        /// </summary>
        public ExgMailboxOperationResult CreateOrUpdateMailbox(ExgEditBulkMailboxModel model, int userId, string userName)
        {
            return ToOperationResult(UpdateBulkExgMailbox(model), "The mailboxes have been updated.");
        }

        /// <summary>
        /// The mailbox databases of the organization's server role an archive may be put in.
        /// </summary>
        public List<ExchangeDatabaseNamesModel> GetSArchiveExchangeDatabases(int organizationId)
        {
            var organization = new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId);
            if (organization == null || organization.ServerRoleId == 0)
            {
                return new List<ExchangeDatabaseNamesModel>();
            }

            var databases = new ExchangeServerServiceClient().GetExchangeMailBoxDatabasesFromServer(organization.ServerRoleId);
            return (databases?.MailboxDatabases ?? new List<ExgMailboxDatabaseModel>())
                .Select(d => new ExchangeDatabaseNamesModel { ArchiveName = d.MailboxDatabaseName }).ToList();
        }

        /// <summary>
        /// The database the mailbox's archive is in (null when it has no archive).
        /// </summary>
        public string GetArchiveDatabases(int mailboxId, int organizationId)
        {
            return GetExgArchiveMailbox(mailboxId)?.ArchiveDatabase;
        }

        /// <summary>
        /// Status 1 with the message when the back end did it, else 0 with its reason.
        /// </summary>
        private static ExgMailboxOperationResult ToOperationResult(StatusModel status, string successMessage)
        {
            if (status != null && status.IsSuccess)
            {
                return new ExgMailboxOperationResult { Status = 1, StatusMessage = successMessage };
            }

            return new ExgMailboxOperationResult { Status = 0, ErrorMessage = status?.ErrorDesc ?? status?.ErrorCode };
        }

        #endregion
        #region Limits, plans and checks the mailbox pages read

        /// <summary>
        /// The organization's limit of the name ("Mailbox/Archive Limit": "mailboxes,archives"), from
        /// the quota of the organization's owner; a resource the quota doesn't hold is not limited.
        /// </summary>
        public SGlobalTenantLimitModel GetSGlobalTenantLimit(int organizationId, string limitName)
        {
            var organization = new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId);
            var report = organization == null || organization.OwnerId <= 0
                ? null
                : new ReportServiceClient().GetQuotaReport(new Models.Reports.QuotaReportSearchModel { UserId = organization.OwnerId });
            var resources = report?.ReportResources ?? new List<Models.Reports.QuotaResourceModel>();

            return new SGlobalTenantLimitModel
            {
                sTenantLimitValue = limitName.Split('/').Select(part => part.Replace("Limit", string.Empty).Trim())
                    .Select(kind => resources.FirstOrDefault(r => r.ResourceName != null && r.ResourceName.IndexOf(kind, StringComparison.OrdinalIgnoreCase) >= 0))
                    .Select(r => (r == null ? int.MaxValue : r.AllocatedQty).ToString()).ToList()
            };
        }

        /// <summary>
        /// The quota (GB) an archive gets unless one is given: the panel's "ArchiveDefaultQuota" setting.
        /// </summary>
        public int GetSGlobalArchiveDefaultQuota()
        {
            int quota;
            return int.TryParse(System.Configuration.ConfigurationManager.AppSettings["ArchiveDefaultQuota"], out quota) ? quota : 0;
        }

        /// <summary>
        /// The mailbox plan types (the plan kinds of a resource's plan) of the plan lists.
        /// </summary>
        public List<SMailboxPlanTypeModel> GetAllSMailboxPlanTypes()
        {
            return Enum.GetValues(typeof(BRARENEX.Common.Constants.ResourcePlanTypes)).Cast<BRARENEX.Common.Constants.ResourcePlanTypes>()
                .Select(t => new SMailboxPlanTypeModel { TypeId = (int)t, DisplayName = t.ToString() }).ToList();
        }

        /// <summary>
        /// 1 when the name holds no character Exchange refuses in a name (control characters and
        /// " \ [ ] : | &lt; &gt; + = ; , ? *), 0 when it does or is empty.
        /// </summary>
        public int ExchangeSingleStringValidator(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0;
            }

            return value.Any(c => char.IsControl(c) || "\"\\[]:|<>+=;,?*".IndexOf(c) >= 0) ? 0 : 1;
        }

        /// <summary>
        /// True while a mailbox of the organization is still being set up by the back end (its status
        /// is pending); the kind is the workflow entity the caller waits for.
        /// </summary>
        public bool CheckWfEntityTaskStatusByOrg(int organizationId, int entityKind)
        {
            return GetOrganizationMailboxes(organizationId)
                .Any(m => m.MailboxStatus != null && m.MailboxStatus.StartsWith("Pending", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True while an archive of a mailbox of the organization is still being set up (its
        /// mailbox is pending with an archive).
        /// </summary>
        public bool CheckWfEntityTaskStatusForArchivesByOrg(int organizationId, int entityKind)
        {
            return GetOrganizationMailboxes(organizationId)
                .Any(m => m.ArchiveMailboxId > 0 && m.MailboxStatus != null && m.MailboxStatus.StartsWith("Pending", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True when the mailbox's organization has a server of the kind (ExchangeServers) for it.
        /// </summary>
        public bool CheckExchangeServer(int serverKind, int mailboxId)
        {
            var mailbox = GetExgMailboxDetail(mailboxId);
            return mailbox != null && new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(mailbox.OrganizationId, serverKind).Any();
        }

        /// <summary>
        /// True when another archive (not archiveId) already has the name.
        /// </summary>
        public bool AddValidatioForUpdatePopUp(string entityName, string archiveName, string fieldName, int archiveId)
        {
            var mailboxes = GetAllExgMailboxs(new ExgMailboxSearchModel())?.Mailboxes ?? new List<ExgMailboxModel>();
            return mailboxes.Any(m => m.ExgMailboxArchiveId != archiveId && string.Equals(m.ArchiveName, archiveName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The name of the entity of the id (EntitiNames.DatabseDetails: the mailbox database of
        /// that id, as the mailboxes placed in it name it).
        /// </summary>
        public string GetEntityName(int entityKind, int table, int id)
        {
            var mailboxes = GetAllExgMailboxs(new ExgMailboxSearchModel())?.Mailboxes ?? new List<ExgMailboxModel>();
            return mailboxes.FirstOrDefault(m => m.ExchDatabaseId == id)?.MailboxDatabase;
        }

        /// <summary>
        /// The mailbox's send quota in MB (the caller shows it in GB).
        /// </summary>
        public long GetMailboxQuotaLimitDataSize(int organizationId, int mailboxId)
        {
            var mailbox = GetExgMailboxDetail(mailboxId);
            return mailbox == null ? 0 : Math.Max(mailbox.ProhibitSend, mailbox.MailboxSize);
        }

        /// <summary>
        /// True when the mailbox's plan lets its own settings be changed (the mailbox keeps its
        /// own quota rather than its database's).
        /// </summary>
        public bool GetExgMailboxSettingRight(int mailboxId)
        {
            var mailbox = GetExgMailboxDetail(mailboxId);
            return mailbox != null && !mailbox.UseDatabaseQuotaDefaults;
        }

        /// <summary>
        /// The value of the request at the position (query string first, then the form), or null.
        /// </summary>
        public string GetPropertySearchValue(System.Web.Mvc.ControllerContext context, int index)
        {
            var request = context.HttpContext.Request;
            if (request.QueryString.Count > index)
            {
                return request.QueryString[index];
            }

            return request.Form.Count > index ? request.Form[index] : null;
        }

        /// <summary>
        /// The defaults a new mailbox of the bulk page starts from: the panel's settings.
        /// </summary>
        public ExgMailboxModel GetExgMailboxConfiguration()
        {
            return new ExgMailboxModel { Quota = new MailboxQuotaModel(), Archivequota = new MailboxQuotaModel { DataSize = GetSGlobalArchiveDefaultQuota() } };
        }

        /// <summary>
        /// Saves the uploaded files in the temporary folder; the paths saved, by file name.
        /// </summary>
        public Dictionary<string, string> UploadFiles(IEnumerable<HttpPostedFileBase> files)
        {
            var saved = new Dictionary<string, string>();
            foreach (var file in (files ?? Enumerable.Empty<HttpPostedFileBase>()).Where(f => f != null && f.ContentLength > 0))
            {
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(file.FileName));
                file.SaveAs(path);
                saved[file.FileName] = path;
            }

            return saved;
        }

        #endregion

        #region Client access, ActiveSync and dashboard

        /// <summary>
        /// The protocols the mailbox may be reached by (its advanced properties).
        /// </summary>
        public ClientAccessOptions GetExgMailboxClientAccessOptions(int mailboxId)
        {
            var properties = GetUserMailboxAdvancedPropertiesDetails(mailboxId);
            return new ClientAccessOptions
            {
                MailboxId = mailboxId,
                OWA = properties?.OWA ?? false,
                MAPI = properties?.MAPI ?? false,
                POP = properties?.POP ?? false,
                IMAP = properties?.IMAP ?? false
            };
        }

        /// <summary>
        /// Saves the mailbox's mobile (ActiveSync) access (the back end's ActiveSync route).
        /// </summary>
        public ExgMailboxOperationResult UpdateMailAllProtocolsSettings(ExgMailboxASyncModel model, int userId, string userName)
        {
            model.OwnerId = userId;
            return ToOperationResult(UpdateUserASyncSettings(model), "The mailbox's ActiveSync settings have been saved.");
        }

        /// <summary>
        /// The ActiveSync mailbox policies of the organization's server role.
        /// </summary>
        public IEnumerable<object> GetExchangeActiveSyncPolicies(int serverRoleId, int organizationId)
        {
            var policies = new ExchangeServerServiceClient().GetAllActiveSyncPolicies(serverRoleId);
            return (policies?.ActiveSyncPolicies ?? new List<Models.ExchangeServer.ActiveSyncPolicyModel>())
                .Select(p => new { Guid = p.Name, Name = p.Name }).ToList<object>();
        }

        /// <summary>
        /// The figures of the mailbox's dashboard: its statistics, quotas and archive.
        /// </summary>
        public ExgMailboxDashboardModel GetDashboardData(int mailboxId)
        {
            var mailbox = GetExgMailboxDetail(mailboxId) ?? new ExgMailboxModel();
            var stats = GetUserMailboxStats(mailboxId) ?? new ExchangeMailboxStatsModel();
            var archive = mailbox.ArchiveMailboxId > 0 ? GetExgArchiveMailbox(mailboxId) : null;
            var percentage = mailbox.ProhibitSend > 0 ? (mailbox.MailboxSize * 100 / mailbox.ProhibitSend).ToString() : "0";

            return new ExgMailboxDashboardModel
            {
                ItemCount = stats.ItemCount,
                RecentRemovedItemsCount = stats.DeletedItemCount,
                RecentRemovedItemsQuotaUsed = stats.TotalDeletedItemSize,
                MailboxSize = stats.TotalItemSize ?? mailbox.MailboxSizeStr,
                QuotaUsedInBytes = stats.TotalItemSize,
                MailboxSizePercentage = percentage,
                LastLoginTime = stats.LastLogonTime,
                LastLogOffTime = stats.LastLogoffTime,
                AccountDisabled = mailbox.IsDisabled,
                UseDatabaseQuotaDefaults = mailbox.UseDatabaseQuotaDefaults,
                IssueWarningQuota = mailbox.WarnAt.ToString(),
                ProhibitSendQuota = mailbox.ProhibitSend.ToString(),
                ProhibitSendReceiveQuota = mailbox.ProhibitSend.ToString(),
                OutlookMobileAccess = mailbox.IsActivated,
                EnableArchiveStatus = archive != null,
                ArchiveDisplayName = archive?.ArchiveDisplayName ?? archive?.ArchiveName,
                ArchiveTotalItemSize = archive?.ArchiveMailboxSize,
                Archivequota = archive?.ArchiveQuota,
                Archivequotalimit = archive?.ArchiveQuota,
                Archiveissuewarningquotalimit = archive?.ArchiveWarningQuota
            };
        }

        #endregion

        #region Email addresses and memberships

        /// <summary>
        /// The head of the mailbox's email address pages (its detail); its addresses are its own
        /// (AddressesConfiguration.Override).
        /// </summary>
        public ExgMailboxOperationResult<ExgMailboxListTopModel> GetExgMailboxListTop(int mailboxId)
        {
            var mailbox = GetExgMailboxDetail(mailboxId);
            if (mailbox == null)
            {
                return new ExgMailboxOperationResult<ExgMailboxListTopModel> { Status = 0 };
            }

            var parent = new ExgMailboxAddressParentModel { ExchangeAddressPoloicyOption = (int)AddressesConfiguration.Override, EmailAddressPolicyOption = (int)AddressesConfiguration.Override, UseEmailAddressPoloicy = (int)AddressesConfiguration.Override, IsUserMailbox = true };
            return new ExgMailboxOperationResult<ExgMailboxListTopModel>
            {
                Status = 1,
                EntityModel = new ExgMailboxListTopModel
                {
                    MailboxId = mailbox.MailboxId,
                    OrganizationId = mailbox.OrganizationId,
                    DisplayName = mailbox.DisplayName,
                    OrganizationName = mailbox.OrganizationName,
                    OrganizationMSOLId = mailbox.OrganizationMSOLId,
                    PrimarySmtpAddress = mailbox.PrimarySMTPAddress,
                    ExchangeAddressPoloicyOption = parent.ExchangeAddressPoloicyOption,
                    AddressOption = parent.ExchangeAddressPoloicyOption,
                    EntityParentModel = parent
                }
            };
        }

        /// <summary>
        /// The mailbox's email addresses (the back end's email-addresses route) with its head.
        /// </summary>
        public ExgMailboxEmailAddressesResult GetExgMailboxEmailAddresses(int mailboxId)
        {
            var top = GetExgMailboxListTop(mailboxId).EntityModel ?? new ExgMailboxListTopModel { EntityParentModel = new ExgMailboxAddressParentModel() };
            var addresses = GetUserMailboxEmailAddresses(mailboxId);
            var basic = new ExgMailboxBasicPropertyModel
            {
                OrganizationMSOLId = top.OrganizationMSOLId,
                EntityParentModel = top.EntityParentModel,
                EntityProperty = new ExgMailboxAddressPropertyModel { PrimarySmtpAddress = top.PrimarySmtpAddress }
            };

            return new ExgMailboxEmailAddressesResult
            {
                EBasicProperty = basic,
                EntityModel = new ExgMailboxAddressesEntityModel
                {
                    EmailAddresses = (addresses?.EmailAddresses ?? new List<UserMailboxEmailAddressModel>())
                        .Select(a => new ExgMailboxAddressModel { addressType = "smtp", emailAddress = a.EmailAddress }).ToList(),
                    ExchangeAddressPoloicyOption = top.ExchangeAddressPoloicyOption,
                    EntityParentModel = top.EntityParentModel,
                    EBasicProperty = basic
                },
                MailboxExistingAddressModel = new List<string>()
            };
        }

        /// <summary>
        /// The addresses an address policy gives the mailbox: none, the back end keeps no policies.
        /// </summary>
        public List<string> GetEmailAddressPolicyAssignedEmailAddress(int mailboxId)
        {
            return new List<string>();
        }

        /// <summary>
        /// The addresses the mailbox inherits: its own smtp addresses.
        /// </summary>
        public List<string> GetAssignedEmailAddressInheritEmailAddress(int mailboxId)
        {
            return GetExgMailboxEmailAddresses(mailboxId).EntityModel.EmailAddresses.Select(a => a.emailAddress).ToList();
        }

        /// <summary>
        /// Adds the address to the mailbox (the back end's email-addresses route).
        /// </summary>
        public ExgMailboxOperationResult AddMailMailboxEmailAddress(string emailAddress, int mailboxId, string organizationMSOLId)
        {
            return ToOperationResult(AddUserMailboxEmailAddresses(new UserMailboxEmailAddressModel { MailboxId = mailboxId, EmailAddress = emailAddress, IsPrimary = false }), "The email address has been added.");
        }

        /// <summary>
        /// Removes the address from the mailbox (the back end's email-addresses route).
        /// </summary>
        public ExgMailboxOperationResult DeleteMailMailboxEmailAddress(string emailAddress, int mailboxId, string organizationMSOLId)
        {
            return ToOperationResult(DeleteUserMailboxEmailAddresses(new UserMailboxEmailAddressModel { MailboxId = mailboxId, EmailAddress = emailAddress, IsPrimary = false }), "The email address has been removed.");
        }

        /// <summary>
        /// Makes the address the mailbox's primary one (the back end's email-addresses route).
        /// </summary>
        public ExgMailboxOperationResult SetMailMailboxEmailAddress(string emailAddress, int mailboxId, string organizationMSOLId)
        {
            return ToOperationResult(SetUserMailboxPrimaryEmailAddresses(new UserMailboxEmailAddressModel { MailboxId = mailboxId, EmailAddress = emailAddress, IsPrimary = true }), "The primary email address has been set.");
        }

        /// <summary>
        /// The mailbox with the distribution lists it is a member of (the back end's memberships route).
        /// </summary>
        public ExchangeMemberShipModel GetExchangeMailBoxDLAndDynamicDLLinks(int mailboxId)
        {
            var mailbox = GetExgMailboxDetail(mailboxId);
            var lists = GetExchangeMailboxDistributionLists(mailboxId);
            return new ExchangeMemberShipModel
            {
                MailboxId = mailboxId,
                GroupMailboxId = mailboxId,
                OrganizationId = mailbox?.OrganizationId ?? 0,
                DisplayName = mailbox?.DisplayName,
                OrganizationMSOLId = mailbox?.OrganizationMSOLId,
                ExchangeRecipients = lists?.ExchangeRecipients ?? new List<ExchangeRecipientModel>()
            };
        }

        /// <summary>
        /// The distribution lists of the organization the mailbox may join (its memberships left
        /// out when FilterType is set).
        /// </summary>
        public ExchangeMemberShipsModel SearchExchangeDL(ExchangeMemberShipSearchModel searchModel)
        {
            var lists = new ExchangeDistributionListServiceClient().ListDistributionLists(new ExchangeDistributionListSearchModel { OrganizationId = searchModel.OrganizationId });
            var members = searchModel.FilterType
                ? (GetExchangeMailboxDistributionLists(searchModel.MailboxId)?.ExchangeRecipients ?? new List<ExchangeRecipientModel>()).Select(r => r.EmailAddress).ToList()
                : new List<string>();
            var recipients = (lists?.DistributionList ?? new List<ExchangeDistributionListModel>())
                .Where(d => !members.Contains(d.EmailAddress))
                .Select(d => new ExchangeRecipientModel { EmailAddress = d.EmailAddress, DisplayName = d.DisplayName }).ToList();
            return new ExchangeMemberShipsModel { ExchangeRecipients = recipients, TotalCount = recipients.Count };
        }

        /// <summary>
        /// Adds the mailbox to the chosen lists (the back end's memberships route): 1 done, 0 not (its reason in ErrorDesc).
        /// </summary>
        public int SaveMailMailboxMemberShip(ExchangeMemberShipModel model)
        {
            var status = AddUserMailboxToList(new ExchangeRecipientsModel
            {
                MailboxId = model.GroupMailboxId > 0 ? model.GroupMailboxId : model.MailboxId,
                OrganizationId = model.OrganizationId,
                ExchangeRecipients = model.ExchangeRecipients ?? new List<ExchangeRecipientModel>()
            });
            model.ErrorDesc = status?.ErrorDesc;
            return status != null && status.IsSuccess ? 1 : 0;
        }

        #endregion
}
}
