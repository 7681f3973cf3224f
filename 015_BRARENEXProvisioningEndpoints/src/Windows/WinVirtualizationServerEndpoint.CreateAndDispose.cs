/*
 * Adds the create-machine call and teardown of the service client to the endpoint class. Both work
 * on the client field that ConnectTo sets in the other part of the class.
 */
using System.ServiceModel;

using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Common.Provisioning.Dtos.IO;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    public partial class WinVirtualizationServerEndpoint 
    {

        /// <summary>
        /// Implements the functionality to create the virtual machines
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto CreateVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachine)
        {
            return server.CreateVirtualMachine(virtualMachine);
        }

        


        public  void Dispose()
        {
            try
            {
                this.server.Close();
            }
            catch
            {
                // Close can throw, for example when the channel is faulted or has timed out. Abort
                // then drops the channel at once, so its resources are still released.
                this.server.Abort();
            }
        }
    }
}
