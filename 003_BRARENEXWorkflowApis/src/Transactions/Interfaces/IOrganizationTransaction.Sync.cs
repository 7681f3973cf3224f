using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// The organizations a resources sync loaded (SkypeServicesTransaction); empty until then.
        /// </summary>
        IList<OrganizationDto> Organizations { get; set; }
    }
}
