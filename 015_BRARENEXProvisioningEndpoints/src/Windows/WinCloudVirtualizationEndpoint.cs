/*
 * Sends Azure provisioning requests to a remote agent over WCF and hands each reply straight back
 * to the caller. These cover settings, subscriptions, OS templates, virtual machine lifecycle,
 * disk expansion, CSP actions and region lists. ConnectTo must run before any other call, since
 * every operation uses _client without a null check and throws NullReferenceException if no client
 * exists. Dispose shuts the client down and clears the field. After that, operations fail the same
 * way until ConnectTo is called again.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the cloud virtualization agent
    /// through its WCF client, and the agent's answer is returned as it comes.
    /// </summary>
    public class WinCloudVirtualizationEndpoint: ICloudVirtualizationEndpoint, IDisposable
    {
        #region Private Fileds

        /// <summary>
        /// The agent's client: created by ConnectTo, closed by Dispose.
        /// </summary>
        private CloudVirtualizationService.CloudVirtualizationServiceClient _client;

        #endregion

        #region ICloudVirtualizationEndpoint interface methods

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            // The address is the host address and the fixed service path joined as plain strings
            // with no separator added, so HostAddress must already be in the form the path
            // expects. Each call assigns a new client to the field.
            _client = new CloudVirtualizationService.CloudVirtualizationServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.CloudVirtualizationEndpointService));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MicrosoftAzureDetailsPDto GetAzureSettings(MicrosoftAzurePDto inputModel)
        {
            // Faults and communication errors raised by the client are not caught here and reach
            // the caller unchanged, as in every operation below.
            return _client.GetAzureSettings(inputModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MicrosoftAzureDetailsPDto LoadSubscriptionsDetail(MicrosoftAzurePDto inputModel)
        {
            return _client.LoadSubscriptionsDetail(inputModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureOsTemplateDetailsPDto GetOsTemplateSettings(AzureOsTemplatePDto inputModel)
        {
            return _client.GetOsTemplateSettings(inputModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteVirtualMachine(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input)
        {
            // Deletion, like edit, stop, reboot and status, takes the general Azure settings DTO
            // together with an operation-specific input.
            return _client.DeleteVirtualMachine(azureSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto AddVirtualMachine(AzureSettingsPDto azureSettings, AzureAddVmPDto input)
        {
            // Unlike the other lifecycle calls, adding a machine takes AzureSettingsPDto rather
            // than MicrosoftAzurePDto, and it returns an IP address DTO instead of a plain status.
            return _client.AddVirtualMachine(azureSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto EditVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return _client.EditVirtualMachine(azureSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto ExpandHardDisk(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input)
        {
            return _client.ExpandHardDisk(azureSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto StartVirtualMachine(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input)
        {
            // Start takes the OS template DTO as its settings argument and, like add, returns an
            // IP address DTO.
            return _client.StartVirtualMachine(tempSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto StopVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return _client.StopVirtualMachine(azureSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto RebootVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return _client.RebootVirtualMachine(azureSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureVmStatusPDto GetVMStatus(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return _client.GetVMStatus(azureSettings, input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto PerformCSPActions(CSPAzurePDto input)
        {
            // CSP actions carry everything in one input object, with no separate settings
            // argument.
            return _client.PerformCSPActions(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureRegionsPDto ListAzureRegions(string provider)
        {
            // The provider string is passed through without any validation.
            return _client.ListAzureRegions(provider);
        }

        #endregion

        #region IDisposable interface methods


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            try
            {
                if (_client != null)
                {
                    // Closing a faulted channel throws, so a client in the faulted state is
                    // aborted instead of closed.
                    if (_client.State != CommunicationState.Faulted)
                    {
                        _client.Close();
                    }
                    else
                    {
                        _client.Abort();
                    }

                    // Clearing the field makes a repeated Dispose do nothing. If Close or Abort
                    // throws, the catch below swallows the exception and the field stays set.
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
