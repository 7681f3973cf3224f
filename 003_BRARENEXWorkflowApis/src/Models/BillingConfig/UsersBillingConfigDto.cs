using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    /// <summary>
    /// class of users billing config dto
    /// </summary>
    public class UsersBillingConfigDto : StatusDto
    {
        /// <summary>
        /// get or set userbillingconfig
        /// </summary>
        public IList<UserBillingConfigDto> UserBillingConfig { get; set; }
    }
}
