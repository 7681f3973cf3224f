using System;
using BRARENEX.Workflow.Apis.Models.SharePointServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction : IDisposable
    {
        /// <summary>
        /// The provisioning endpoint that does the named work of the section (ConstEndpointSections, ConstEndpointNames).
        /// </summary>
        ProvisioningEndpointDto GetEndpointBySectionAndName(string section, string name);
    }
}
