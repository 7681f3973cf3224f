using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// The Skype user pool endpoints a resources sync loaded: those the organizations' users hold, and those no
        /// user holds.
        /// </summary>
        IList<SkypeUserEndpointsDto> OrganizationEndpoint { get; set; }
        IList<SkypeUserEndpointsDto> AvailableEndpoints { get; set; }

        IList<SkypeUserEndpointsDto> GetAllOrganizationEndpoints();
        IList<SkypeUserEndpointsDto> GetAllEndpointsForOrgId(int organizationId);
        IList<SkypeUserEndpointsDto> GetAvailableEndpoints();
    }
}
