using System;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of an organization's public folders, through the Office 365 endpoint of the organization's
    /// role; a refusal is raised as an HCException with the agent's message.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// A change to the folder (folder.Settings and CustomerId are the tenant's).
        /// </summary>
        void ChangeOffice365PublicFolder(int organizationId, ExchangePFSettingPDto folder, Func<IOffice365Endpoint, ExchangePFSettingPDto, BRARENEX.Common.Provisioning.Dtos.StatusPDto> change);

        /// <summary>
        /// The folder's settings as the tenant holds them (a fault when it has no such folder).
        /// </summary>
        ExchAdvancePropertiesPDto GetOffice365PublicFolderSettings(int organizationId, ExchangePFSettingPDto folder);
    }
}
