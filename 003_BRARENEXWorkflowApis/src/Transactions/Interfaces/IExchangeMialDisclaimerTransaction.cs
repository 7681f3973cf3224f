/*
 * Declares the add, search, delete, enable/disable and update calls for mail disclaimers.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeMialDisclaimerTransaction
    {
        // ExchangeMailDisclaimers
        ExchangeMailDisclaimerDto AddMailDisclaimer(ExchangeMailDisclaimerDto mailDisclaimerDto);
        ExchangeMailDisclaimersDto GetAllMailDisclaimers(ExchangeMailDisclaimerSearchDto searchDto);
        /// <summary>
        /// Takes an organization id and the acting API user id, not a disclaimer id.
        /// </summary>
        StatusDto DeleteMailDisclaimer(int organizationId, int apiUserId);
        StatusDto EnableDisableMailDisclaimer(ExchangeMailDisclaimerEnableDisableDto input);
        StatusDto UpdateMailDisclaimer(ExchangeMailDisclaimerDto input);
    }
}
