using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Every interface operation here does nothing and returns null, so callers get no result and
    /// must handle null before using any returned dto.
    /// </summary>
    public class WinCloudVirtualizationEndpoint: ICloudVirtualizationEndpoint, IDisposable
    {
        #region Private Fileds

        /// <summary>
        /// Nothing in this class assigns the client, so Dispose only acts if it is set elsewhere.
        /// </summary>
        private CloudVirtualizationService.CloudVirtualizationServiceClient _client;

        #endregion

        #region ICloudVirtualizationEndpoint interface methods

        /// <summary>
        /// ConnectTo stores nothing, so calling it has no effect on later operations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MicrosoftAzureDetailsPDto GetAzureSettings(MicrosoftAzurePDto inputModel)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MicrosoftAzureDetailsPDto LoadSubscriptionsDetail(MicrosoftAzurePDto inputModel)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureOsTemplateDetailsPDto GetOsTemplateSettings(AzureOsTemplatePDto inputModel)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteVirtualMachine(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto AddVirtualMachine(AzureSettingsPDto azureSettings, AzureAddVmPDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto EditVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto ExpandHardDisk(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input)
        {
            return null;
        }

        /// <summary>
        /// Unlike the other operations, starting takes template settings rather than Azure
        /// settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto StartVirtualMachine(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto StopVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto RebootVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureVmStatusPDto GetVMStatus(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto PerformCSPActions(CSPAzurePDto input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureRegionsPDto ListAzureRegions(string provider)
        {
            return null;
        }

        #endregion

        #region IDisposable interface methods


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Any exception during Close or Abort is swallowed so that Dispose never throws, for
            // example when the channel times out while closing.
            try
            {
                if (_client != null)
                {
                    // A faulted WCF channel cannot be closed gracefully; Close on it throws, so
                    // only Abort releases it.
                    if (_client.State != CommunicationState.Faulted)
                    {
                        _client.Close();
                    }
                    else
                    {
                        _client.Abort();
                    }

                    // Clearing the field makes a second Dispose call skip the client entirely.
                    _client = null;
                }
            }

            catch
            {
                // ignored
            }
        }

        #endregion
    }
}
