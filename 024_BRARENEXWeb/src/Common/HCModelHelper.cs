using System.Collections.Generic;
using BRARENEX.Web.Models.Applications;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Display texts the models show for fixed states.
    /// </summary>
    public static class HCModelHelper
    {
        /// <summary>
        /// Text of each SpamExperts web access state.
        /// </summary>
        public static readonly IDictionary<SpamExpertsStatuses, string> DIC_SPAMEXPERTS_STATUSES =
            new Dictionary<SpamExpertsStatuses, string>
            {
                { SpamExpertsStatuses.Active, "Active" },
                { SpamExpertsStatuses.Inactive, "Inactive" }
            };
    }
}
