using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// The controls of one step of an IaaS configuration wizard.
    /// </summary>
    public class IaasConfigMetaDataDto : StatusDto
    {
        /// <summary>
        /// Defaults to true, so a step counts as last unless set otherwise.
        /// </summary>
        public bool IsLast { get; set; } = true;
        public List<DynamicCtrl> Controls { get; set; }
    }
}
