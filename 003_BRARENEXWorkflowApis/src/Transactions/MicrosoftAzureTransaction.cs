using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Helpers;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Models.MicrosoftAzure;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper.Emails;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Azure;
using BRARENEX.Workflow.Azure.InputModels;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Azure operations here only pass input fields through to AzureOperation; each result is
    /// handed back either as the Status of a new model or directly.
    /// </summary>
    public class MicrosoftAzureTransaction : TransactionBase, IMicrosoftAzureTransaction
    {
        #region Transactions

        /// <summary>
        /// Backing field for Endpoints, created on first read from DatabaseSetting unless a setter
        /// has supplied another instance first.
        /// </summary>
        private IEndpointsTransaction _endpointsTransaction;
        public IEndpointsTransaction Endpoints
        {
            // The assignment inside the getter stores the newly built transaction so that later
            // reads reuse the same instance instead of building a new one each time.
            get { return (_endpointsTransaction = _endpointsTransaction ?? new EndpointsTransaction()); }
            set { _endpointsTransaction = value; }
        }

        #endregion Transactions

        /// <summary>
        /// To get all the MicrosoftAzure account settings of the specified user account
        /// </summary>
        /// <param name="input">model with userName, password and tenantId properties</param>
        /// <returns>An object with validated status, user account name and billing enabled status</returns>
        public MicrosoftAzureDetailsDto GetMicrosoftAzureSettings(MicrosoftAzureDto input)
        {
            MicrosoftAzureDetailsDto model = new MicrosoftAzureDetailsDto();
            model.Status = AzureOperation.GetMicrosoftAzureSettings(input.UserName, input.Password, input.TenantId);
            return model;
        }

        /// <summary>
        /// Returns status which indicates whether the OS Template is exist or not in Azure
        /// </summary>
        /// <param name="input">AzureOsTemplateDto object containing username, password and template properties</param>
        /// <returns>AzureOsTemplateDetailsDto object which contains status</returns>
        public AzureOsTemplateDetailsDto GetAzureOsTemplateSettings(AzureOsTemplateDto input)
        {
            AzureOsTemplateDetailsDto model = new AzureOsTemplateDetailsDto();
            // The machine image reference is checked with the same user name, password and tenant
            // id that identify the account, so invalid credentials reach AzureOperation here as
            // well.
            model.Status = AzureOperation.IsAzureOSTemplateExists(input.UserName, input.Password, input.TenantId, input.MachineImageReference);
            return model;
        }

        /// <summary>
        /// It perform all the CSP Actions
        /// </summary>
        /// <returns>StatusDto object which contains status</returns>
        public StatusDto PerformCSPActions(string userName, string password, string tenantId, string sbuscriptionId, string location, string networkResourceGroup, string virNetworkName, string subnetName)
        {
            // Only the client secret, tenant and network names go into the AzureDto; the user
            // name, subscription id and location are passed to AzureOperation as separate
            // arguments.
            AzureDto azure = new AzureDto();
            // The password parameter is stored as the client secret for the Azure call.
            azure.AL_ClientSecret = password;
            azure.AL_TenantID = tenantId;
            azure.NetworkResourceGroup = networkResourceGroup;
            azure.NetworkName = virNetworkName;
            azure.NetworkSubnetName = subnetName;
            return AzureOperation.PerformCSPActions(azure, userName, sbuscriptionId, location);
        }

        /// <summary>
        /// To get all the Azure regions
        /// </summary>
        public AzureRegionsDto GetAzureRegions()
        {
            // The region list needs no input, so this model carries nothing but the Status
            // returned by AzureOperation.
            AzureRegionsDto model = new AzureRegionsDto();
            model.Status = AzureOperation.GetAzureRegions();
            // The regions come back as one comma-separated text; the list is what the panel reads.
            model.Regions = model.Status == Resources.StatusCodes.Failure ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(model.Status.Split(','));
            return model;
        }
    }
}
