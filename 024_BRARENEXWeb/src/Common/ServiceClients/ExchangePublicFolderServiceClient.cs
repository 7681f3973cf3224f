#region References

using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Wraps the public folder operations. Route strings are built once in the constructor, and
    /// every public method returns null.
    /// </summary>
    public class ExchangePublicFolderServiceClient : ServiceClientBase
    {
        #region Fields

        /// <summary>
        /// These are readonly and assigned only in the constructor, so the prefix cannot change
        /// after construction.
        /// </summary>
        private readonly string addPublicFolderRoute;
        private readonly string updatePublicFolderRoute;
        private readonly string deletePublicFolderRoute;
        private readonly string getPublicFolderDetailRoute;
        private readonly string getAllPublicFoldersRoute;
        private readonly string getPublicFolderGeneralPropertiesRoute;
        private readonly string updatePublicFolderGeneralPropertiesRoute;
        private readonly string getPublicFolderAdvancedPropertiesRoute;
        private readonly string updatePublicFolderAdvancedPropertiesRoute;
        private readonly string getMailPublicFolderEmailAddressesRoute;
        private readonly string addMailPublicFolderEmailAddressesRoute;

        #endregion

        #region Constructor

        /// <summary>
        /// Each route is the prefix joined to a fixed segment with "/". For example, the default
        /// "exchange" gives "exchange/addPublicFolder". An empty prefix gives "/addPublicFolder". A
        /// null prefix gives the same, because C# string concatenation treats null as empty.
        /// </summary>
        public ExchangePublicFolderServiceClient(string routePrefix = "exchange")
        {
            addPublicFolderRoute = routePrefix + "/addPublicFolder";
            updatePublicFolderRoute = routePrefix + "/updatePublicFolder";
            deletePublicFolderRoute = routePrefix + "/deletePublicFolder";
            getPublicFolderDetailRoute = routePrefix + "/getPublicFolderDetail";
            getAllPublicFoldersRoute = routePrefix + "/getAllPublicFolders";
            getPublicFolderGeneralPropertiesRoute = routePrefix + "/getPublicFolderGeneralProperties";
            updatePublicFolderGeneralPropertiesRoute = routePrefix + "/updatePublicFolderGeneralProperties";
            // The segments from here on start with an upper-case letter, while the ones above
            // start lower-case. Keep each segment exactly as written, because the casing differs
            // from route to route.
            getPublicFolderAdvancedPropertiesRoute = routePrefix + "/GetPublicFolderAdvancedProperties";
            updatePublicFolderAdvancedPropertiesRoute = routePrefix + "/UpdatePublicFolderAdvancedProperties";
            getMailPublicFolderEmailAddressesRoute = routePrefix + "/GetMailPublicFolderEmailAddresses";
            addMailPublicFolderEmailAddressesRoute = routePrefix + "/AddMailPublicFolderEmailAddresses";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null, not the created folder, so no new id comes back to the caller.
        /// </summary>
        public ExchangePublicFolderModel AddPublicFolder(ExchangePublicFolderModel publicFodlerDetail)
        {
            return null;
        }

        public StatusModel UpdatePublicFolder(ExchangePublicFolderModel input)
        {
            return null;
        }

        public StatusModel DeletePublicFolder(int publicFolderId)
        {
            return null;
        }

        public ExchangePublicFolderModel GetPublicFolderDetail(int publicFolderId)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any search model, including a null one.
        /// </summary>
        public ExchangePublicFoldersModel GetAllPublicFolders(ExchangePublicFolderSearchModel searchDetail)
        {
            return null;
        }

        public UpdateExchangePublicFolderGeneralPropertiesModel GetPublicFolderGeneralProperties(int publicFolderId)
        {
            return null;
        }

        public StatusModel UpdatePublicFolderGeneralProperties(UpdateExchangePublicFolderGeneralPropertiesModel publicFodlerDetail)
        {
            return null;
        }

        /// <summary>
        /// Unlike its neighbours, this takes a mailboxId rather than a publicFolderId. It returns
        /// null.
        /// </summary>
        public ExchangePublicFolderAdvancedPropertiesModel GetPublicFolderAdvancedProperties(int mailboxId)
        {
            return null;
        }

        public StatusModel UpdatePublicFolderAdvancedProperties(ExchangePublicFolderAdvancedPropertiesModel publicFodlerDetail)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty address list. Callers that iterate the addresses must check
        /// for null first.
        /// </summary>
        public ExchangePublicFolderEmailAddressesModel GetPublicFolderEmailAddresses(int publicFolderId)
        {
            return null;
        }

        public StatusModel AddPublicFolderEmailAddresses(ExchangePublicFolderEmailAddressModel publicFodlerDetail)
        {
            return null;
        }

        /// <summary>
        /// Delete takes the same ExchangePublicFolderEmailAddressModel as add, and it also returns
        /// null.
        /// </summary>
        public StatusModel DeletePublicFolderEmailAddresses(ExchangePublicFolderEmailAddressModel publicFodlerDetail)
        {
            return null;
        }

        /// <summary>
        /// Accepted and rejected senders both use ExchangeRecipientsModel for add and delete. Each
        /// of these methods returns null.
        /// </summary>
        public StatusModel DeletePublicFolderAcceptedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            return null;
        }

        public StatusModel AddPublicFolderAcceptedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            return null;
        }

        public ExchangeRecipientsModel GetPublicFolderAcceptedSenders(int publicFolderId)
        {
            return null;
        }

        public StatusModel DeletePublicFolderRejectedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            return null;
        }

        public StatusModel AddPublicFolderRejectedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            return null;
        }

        public ExchangeRecipientsModel GetPublicFolderRejectedSenders(int publicFolderId)
        {
            return null;
        }

        /// <summary>
        /// Adding a forward takes ExchangeForwardEmailModel, but reading one back returns
        /// ExchangePublicFolderForwardingModel. Both methods return null.
        /// </summary>
        public StatusModel AddPublicFolderForwardEmailAddress(ExchangeForwardEmailModel publicFodlerDetail)
        {
            return null;
        }

        public ExchangePublicFolderForwardingModel GetPublicFolderForwardEmailAddress(int publicFolderId)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever publicFolderId is passed, including zero or negative values.
        /// </summary>
        public ExchangePfUsersListModel GetPublicFolderPermissions(int publicFolderId)
        {
            return null;
        }

        /// <summary>
        /// Updates go one user at a time through ExchangePfUserModel, while the read returns a list
        /// model. Both return null.
        /// </summary>
        public StatusModel UpdatePublicFolderPermissions(ExchangePfUserModel publicFodlerDetail)
        {
            return null;
        }

        #endregion
    }
}
