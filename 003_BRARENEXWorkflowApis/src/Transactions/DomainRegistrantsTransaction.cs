using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.DomainRegistrants;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Every operation in this class returns null and reads none of its arguments, so callers must
    /// treat a null result as the normal outcome.
    /// </summary>
    public class DomainRegistrantsTransaction : TransactionBase, IDomainRegistrantsTransaction
    {
        /// <summary>
        /// Method to get list of domain registrants
        /// </summary>
        public DomainRegistrantsDto GetAllDomainRegistrants(DomainRegistrantSearchDto searchDto)
        {
            return null;
        }

        /// <summary>
        /// Method to get list of configurations
        /// </summary>
        public DomainRegistrantConfigurationsDto GetDomainRegistrantConfiguration(DomainRegistrantSearchDto searchDto, bool ishost)
        {
            // Always null whatever ishost is, so host and non-host callers get the same result.
            return null;
        }

        /// <summary>
        /// Method to add domain registrant configuration
        /// </summary>
        public DomainRegistrantConfigurationDto AddDomainRegistrantConfiguration(DomainRegistrantConfigurationDto inputDto)
        {
            return null;
        }

        /// <summary>
        /// Method to activate or de-activate registrant
        /// </summary>
        public StatusDto ActivateDeActivateRegistrant(DomainRegistrantEnableDisableDto inputDto)
        {
            // A null StatusDto comes back whether the request asks to activate or deactivate, so
            // callers cannot read success from it.
            return null;
        }

        /// <summary>
        /// Method to set privacy
        /// </summary>
        public DomainRegistrantPrivacyDto SetDomainPrivacy(DomainRegistrantPrivacyDto privacyDto)
        {
            // The privacyDto passed in is not echoed back; the caller gets null, not its own
            // input.
            return null;
        }

        /// <summary>
        /// Get Privacy settings of a registrant
        /// </summary>
        public DomainRegistrantPrivacyDto GetDomainPrivacySettings(DomainRegistrantPrivacySearchDto searchDto)
        {
            return null;
        }

        /// <summary>
        /// Method To delete domain registrant
        /// </summary>
        public StatusDto DeleteRegistrant(int registrantId, int apiUserId)
        {
            // Always null, even when registrantId or apiUserId is zero or negative.
            return null;
        }
    }
}
