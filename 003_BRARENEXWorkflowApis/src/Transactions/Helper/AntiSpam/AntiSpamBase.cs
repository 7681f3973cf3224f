using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.AntiSpam
{
    public abstract class AntiSpamBase
    {
        /// <summary>
        /// Implementations report failure through the returned status rather than by throwing.
        /// </summary>
        public abstract StatusDto EnableAntiSpam(SpamExpertsDto input);
        public abstract StatusDto DisableAntiSpam(SpamExpertsDto input);
        /// <summary>
        /// Returns the link text on success; on failure it returns null.
        /// </summary>
        public abstract string GetOneClickAccessURL(SpamExpertsDto input);
    }
}
