using System.Web;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Common.Constants;
using BRARENEX.CP.WebApiHelpers;
using BRARENEX.Common.ServiceClient;
using BRARENEX.Services.Api.Models;
using System.Net.Http;
using Newtonsoft.Json;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Models.LogAudits;
using BRARENEX.Web.Models.Organizations;
using System.Security.Cryptography;
using System.Net.Http.Headers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for the resource and archive mailbox operations of the portal, grouped into regions
    /// for mailboxes, archive mailboxes, general properties and booking policies.
    /// </summary>
    public class ExchangeResourceMailboxServiceClient : ServiceClientBase
    {

        #region Constructor
        /// <summary>
        /// The route prefix defaults to "exchange" and is handed to the base class together with
        /// ApiServices.CP, so every instance targets the CP service unless a caller passes a
        /// different prefix.
        /// </summary>
        public ExchangeResourceMailboxServiceClient(string routePrefix = "exchange"): base(routePrefix, ApiServices.CP)
        {
        }
        #endregion

        #region Exchange Resource Mailbox

        public ExchangeResourceMailboxesModel GetAllResourceMailboxes(ExchangeResourceMailboxSearchModel searchDetail)
        {
            return null;
        }

        public ExchangeResourceMailboxModel AddResourceMailbox(ExchangeResourceMailboxModel mailboxDetail)
        {
            return null;
        }

        public StatusModel DeleteResourceMailbox(int mailboxId)
        {
            return null;
        }

        public StatusModel UpdateResourceMailbox(ExchangeResourceMailboxModel mailboxDetail)
        {
            return null;
        }


        public ExchangeResourceMailboxModel GetResourceMailboxDetail(int mailboxId)
        {
            return null;
        }

        #endregion

        #region Exchange Archive Mailbox

        public ArchiveMailboxModel AddArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            return null;
        }

        public ArchiveMailboxesModel GetAllArchiveMailboxes(ArchiveMailboxSearchModel searchDetail)
        {
            return null;
        }


        public StatusModel UpdateArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            return null;
        }

        public StatusModel EnDisbaleArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            return null;
        }


        #endregion

        #region Exchange Resource Mailbox General Properties


        public Web.Models.Exchange.UpdateUserMailboxGeneralPropertiesModel GetResourceMailboxGeneralPropertiesDetail(int mailboxId)
        {
            return null;
        }

        public Web.Models.Exchange.UserMailboxAdvancedPropertiesModel GetResourceMailboxAdvancedPropertiesDetails(int mailboxId)
        {
            return null;
        }


        public StatusModel UpdateResourceMailboxGeneralProperties(UpdateUserMailboxGeneralPropertiesModel mailboxDetail)
        {
            return null;
        }

        public StatusModel UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesModel mailboxDetail)
        {
            return null;
        }

        public UserMailboxEmailAddressesModel GetResourceMailboxEmailAddresses(int mailboxId)
        {
            return null;
        }

        public StatusModel AddResourceMailboxEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            return null;
        }

        public StatusModel DeleteResourceMailboxEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            return null;
        }

        public StatusModel SetResourceMailboxPrimaryEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            return null;
        }

        public Web.Models.Organizations.ExchangeRecipientsModel GetResourceMailboxSendOnBehalfUser(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceMailboxSendOnBehalfUsers(Web.Models.Organizations.ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceMailboxSendOnBehalfUsers(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }
        public StatusModel DeleteResourceMailboxAcceptedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceMailboxAcceptedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public ExchangeRecipientsModel GetResourceMailboxAcceptedSenders(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceMailboxRejectedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceMailboxRejectedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public ExchangeRecipientsModel GetResourceMailboxRejectedSenders(int mailboxId)
        {
            return null;
        }

        public ExchangeRecipientsModel GetResourceMailboxSendAsPermission(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceMailboxSendAsPermission(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceMailboxSendAsPermission(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }
        public ExchangeRecipientsModel GetResourceMailboxFullAccessPermissions(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceMailboxFullAccessPermissions(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceMailboxFullAccessPermissions(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }



        public StatusModel AddResourceMailboxForwardEmailAddress(ExchangeForwardEmailModel mailboxDetail)
        {
            return null;
        }


        public ExchangeForwardEmailModel GetResourceMailboxForwardEmailAddress(int mailboxId)
        {
            return null;
        }

        public ExchangeMailboxStatsModel GetResourceMailboxStats(int mailboxId)
        {
            return null;
        }

        public ExgMailboxLitigationHoldModel GetResourceMailboxLitigationHold(int mailboxId)
        {
           return null;
        }

        public StatusModel UpdateLitigationHold(ExgMailboxLitigationHoldModel litigationModel)
        {
            return null;
        }

        public ExchangeRecipientsModel GetExchangeMailboxDistributionLists(int mailboxId)
        {
            return null;
        }

        public StatusModel AddResourceMailboxToList(ExchangeRecipientsModel model)
        {
            return null;
        }

        public StatusModel RemoveResourceMailboxFromList(ExchangeRecipientsModel model)
        {
            return null;
        }


        #endregion

        #region Exchange Resouce Mailbox Policies

        /// <summary>
        /// Returns the booking delegates of the mailbox identified by mailboxId; the Delete and Add
        /// methods that follow take the same recipients model.
        /// </summary>
        public ExchangeRecipientsModel ResourceBookingDelagates(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceBookingDelagates(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceBookingDelagates(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public ExchangeRecipientsModel GetResourceOutPolicy(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceOutPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        /// <summary>
        /// Reads the policy settings that UpdateResourceMailboxPolicySettings writes back using the
        /// same ResourceMailboxPropertiesModel type.
        /// </summary>
        public ResourceMailboxPropertiesModel GetResourceMailboxPolicy(int mailboxId)
        {
            return null;
        }

        public StatusModel UpdateResourceMailboxPolicySettings(ResourceMailboxPropertiesModel updateExchangeResMailboxSettings)
        {
            return null;
        }

        public StatusModel AddResourceOutPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public ExchangeRecipientsModel GetResourceBookInPolicy(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceBookInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceBookInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public ExchangeRecipientsModel GetResourceInPolicy(int mailboxId)
        {
            return null;
        }

        public StatusModel DeleteResourceInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }

        public StatusModel AddResourceInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            return null;
        }
        #endregion
    }
}
