/*
 * Contract for IP addresses: adding, deleting, searching and reading them by id.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IIpAddressTransaction

    {
        /// <summary>
        /// The internalNetwork flag is passed beside the address DTO rather than inside it.
        /// </summary>
        IpAddressDto AddIpAddress(IpAddressDto ipAddressDetails, bool internalNetwork);
        StatusDto DeleteIpAddress(int ipAddressId, int apiUserId);
        IpAddressesDto GetAllIpAddresses(IpAddressSearchDto searchDetails);
        IpAddressDto GetIpAddressDetails(int ipAddressId);
    }
}
