using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        /// <summary>
        /// The organizations a resources sync loaded (SkypeServicesTransaction); empty until then.
        /// </summary>
        public IList<OrganizationDto> Organizations { get; set; } = new List<OrganizationDto>();
    }
}
