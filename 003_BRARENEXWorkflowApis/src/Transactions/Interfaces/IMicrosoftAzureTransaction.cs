/*
 * Declares reads of Azure settings and OS template settings from input DTOs and a listing of Azure
 * regions. It also declares PerformCSPActions, which takes credentials, tenant, subscription,
 * location and network names as plain strings and reports only a status.
 */
using BRARENEX.Workflow.Apis.Models.MicrosoftAzure;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IMicrosoftAzureTransaction
    {
        MicrosoftAzureDetailsDto GetMicrosoftAzureSettings(MicrosoftAzureDto input);
        AzureOsTemplateDetailsDto GetAzureOsTemplateSettings(AzureOsTemplateDto input);

        StatusDto PerformCSPActions(string userName, string password, string tenantId, string sbuscriptionId,
            string location, string networkResourceGroup, string virNetworkName, string subnetName);

        AzureRegionsDto GetAzureRegions();
    }
}
