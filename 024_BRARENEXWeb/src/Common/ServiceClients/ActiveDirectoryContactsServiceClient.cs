/*
 * Forwards Active Directory contact operations to the contacts microservice. Each method builds a
 * URL from the configured base address and a route constant on ActiveDirectoryContactsController,
 * adds any id parameters, and makes one HTTP call. Reads go through HttpRequestHelper and return
 * its typed result unchanged. Add, delete and profile update go through the base class's
 * SendStatus with the HTTP method, the URL and an optional body. Calls share nothing but the base
 * address.
 */
namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Web;

    using BRARENEX.Common;
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Method;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Common.Logging;
    using BRARENEX.Web.Common.Helpers;
    using BRARENEX.Web.Models.ActiveDirectory;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Resources.Controllers;

    public class ActiveDirectoryContactsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Read once when the client is constructed, so an existing client keeps this address even
        /// if the setting changes later.
        /// </summary>
        private readonly string _microServiceAPI = WebConfig.ActiveDirectoryContactsMicroServiceAPIURI;

        public ActiveDirectoryContactListModel GetAllActiveDirectoryContacts(ActiveDirectoryObjectSearchModel orgSearch)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryContactsController.GetAllActiveDirectoryContacts);
            var result = HttpRequestHelper<ActiveDirectoryContactListModel, ActiveDirectoryObjectSearchModel>.Instance.Urlsetting(url, orgSearch)
                                        .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public ActiveDirectoryContactModel AddActiveDirectoryContact(ActiveDirectoryContactModel orgData)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryContactsController.AddActiveDirectoryContact);
            // the back end sends no success flag: the outcome is the answer's status
            return SendStatus<ActiveDirectoryContactModel>(System.Net.Http.HttpMethod.Post, url, orgData);
        }

        public StatusModel DeleteActiveDirectoryContact(int id)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryContactsController.DeleteActiveDirectoryContactById);
            // Each parameter name has to match what the service expects for that route: id here,
            // userId and contactId in the other calls.
            url.AddParameter("id", id);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        public ActiveDirectoryContactModel GetActiveDirectoryContactDetail(int id)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryContactsController.GetActiveDirectoryContactDetails);
            url.AddParameter("id", id);
            var result = HttpRequestHelper<ActiveDirectoryContactModel, object>.Instance.Urlsetting(url)
                                     .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public EditActiveDirectoryContactModel GetContactGeneralProfile(int userId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryContactsController.GetContactGeneralProfile);
            url.AddParameter("userId", userId);
            // The fixed type "Contact" is sent along with userId, while the groups client sends
            // "Group" to its own profile route.
            url.AddParameter("type", "Contact");
            var result = HttpRequestHelper<EditActiveDirectoryContactModel, object>.Instance.Urlsetting(url)
                                     .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public StatusModel UpdateGeneralProfile(EditActiveDirectoryContactModel model)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryContactsController.UpdateGeneralProfile);
            // ContactId has to be set on the model before the call, because it supplies the
            // parameter and the whole model is also sent as the PUT body.
            url.AddParameter("contactId", model.ContactId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, model);
        }
    }
}
