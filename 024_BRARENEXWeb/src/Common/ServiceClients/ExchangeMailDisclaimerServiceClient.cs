#region References

using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Wraps the organisation mail disclaimer operations. Every method here returns null, so
    /// callers must guard against a null model or status.
    /// </summary>
    public class ExchangeMailDisclaimerServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Get all Email Disclaimers
        /// </summary>
        public ExchangeMailDisclaimersModel GetAllExchangeMailDisclaimer(ExchangeMailDisclaimerSearchModel searchModel)
        {
            // Returns null for any search model, not an empty ExchangeMailDisclaimersModel.
            return null;
        }

        /// <summary>
        /// ADD Email Disclaimer
        /// </summary>
        public ExchangeMailDisclaimerModel AddExchangeMailDisclaimer(ExchangeMailDisclaimerModel inputModel)
        {
            return null;
        }

        /// <summary>
        /// Update Email Disclaimer
        /// </summary>
        public StatusModel UpdateExchangeMailDisclaimer(ExchangeMailDisclaimerModel inputModel)
        {
            return null;
        }

        /// <summary>
        /// Delete Email Disclaimer
        /// </summary>
        public StatusModel DeleteJMailDisclaimer(int organizationId)
        {
            // Takes an organizationId, not a disclaimer id, and returns null.
            return null;
        }

        /// <summary>
        /// Enable/Disable Email Disclaimer
        /// </summary>
        public StatusModel EnableDisableMailDisclaimer(ExchangeMailDisclaimerModel inputModel)
        {
            // One method serves both enable and disable, with the model carrying the choice. It
            // returns null for either.
            return null;
        }

        #endregion
    }
}
