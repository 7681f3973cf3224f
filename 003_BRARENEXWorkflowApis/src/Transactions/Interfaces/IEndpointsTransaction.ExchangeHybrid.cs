using System;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Exchange Online of a tenant, for the hybrid migration: called through the Office 365 endpoint of an Office 365
    /// role with the role's partner account and the tenant's id.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        T ExchangeOnline<T>(int serverRoleId, string tenantId, Func<IOffice365Endpoint, ExchangeSettingsPDto, T> call);
    }
}
