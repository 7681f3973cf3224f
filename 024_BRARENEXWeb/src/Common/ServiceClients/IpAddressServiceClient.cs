using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Virtualization IP addresses through the back end's ip-addresses routes. The back end has no
    /// route to update an address, so UpdateIpAddress returns null.
    /// </summary>
    public class IpAddressServiceClient : ServiceClientBase
    {
        public IpAddressModel AddIpAddress(IpAddressModel ipAddressDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.AddIpAddress);
            return HttpRequestHelper<IpAddressModel, IpAddressModel>.Instance.Urlsetting(url, ipAddressDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateIpAddress(IpAddressModel ipAddressDetail)
        {
            return null;
        }

        public StatusModel DeleteIpAddress(int ipAddressId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.DeleteIpAddress);
            url.AddParameter("ipAddressId", ipAddressId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public IpAddressModel GetIpAddressDetail(int ipAddressId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.GetIpAddressDetail);
            url.AddParameter("ipAddressId", ipAddressId);
            return HttpRequestHelper<IpAddressModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public IpAddressesModel GetAllIpAddresses(IpAddressSearchModel searchDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.GetAllIpAddresses);
            return HttpRequestHelper<IpAddressesModel, IpAddressSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        #region A virtual machine's addresses

        /// <summary>
        /// The public addresses a machine can be given: the free ones of its server's pool.
        /// </summary>
        public IList<IpAddressModel> GetPublicIpAddresses(int virtualMachineId, string userName)
        {
            return FreeIpAddresses(virtualMachineId, "Public");
        }

        /// <summary>
        /// The private addresses a machine can be given: the free ones of its server's pool.
        /// </summary>
        public IList<IpAddressModel> GetPrivateIpAddresses(int virtualMachineId)
        {
            return FreeIpAddresses(virtualMachineId, "Private");
        }

        private IList<IpAddressModel> FreeIpAddresses(int virtualMachineId, string ipType)
        {
            var vm = new VmServiceClient().GetVmDetail(virtualMachineId);
            var pool = vm == null ? null : GetAllIpAddresses(new IpAddressSearchModel { ServerId = vm.ServerId, IpType = ipType, CurrentPage = 1, PageSize = 1000 });
            return (pool?.IpAddresses ?? new List<IpAddressModel>()).Where(a => a.VirtualMachineId == 0 && !a.IsBlocked).ToList();
        }

        /// <summary>
        /// Gives the machine the public addresses of the pool that were chosen (their ids).
        /// </summary>
        public StatusModel SetVmPubicIpAddress(int virtualMachineId, int[] ipAddressIds, string userName)
        {
            return new VmServiceClient().AssignVmIpAddresses(new AssignVmIpAddressesModel { VirtualMachineId = virtualMachineId, NoOfPublicIpAddresses = ipAddressIds.Length, IpAddressList = ipAddressIds.ToList() });
        }

        /// <summary>
        /// Gives the machine the private addresses of the pool that were chosen (their ids).
        /// </summary>
        public StatusModel AssignPrivateIpAddress(int virtualMachineId, int[] ipAddressIds, string userName)
        {
            return new VmServiceClient().AssignVmIpAddresses(new AssignVmIpAddressesModel { VirtualMachineId = virtualMachineId, NoOfPrivateIpAddresses = ipAddressIds.Length, IpAddressList = ipAddressIds.ToList() });
        }

        /// <summary>
        /// The addresses of a type ("public", "private") of the pool of a server.
        /// </summary>
        public IpAddressesModel GetIpAddressByServerRole(int serverRoleId, string ipType)
        {
            return GetAllIpAddresses(new IpAddressSearchModel { ServerId = serverRoleId, IpType = ipType });
        }

        #endregion
    }
}
