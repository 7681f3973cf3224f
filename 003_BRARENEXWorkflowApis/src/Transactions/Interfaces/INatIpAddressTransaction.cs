/*
 * Declares adding, deleting and searching NAT IP addresses. GetNatExternalIp returns a plain
 * string for a server id and an IP address.
 */
using BRARENEX.Workflow.Apis.Models.NatIpAddress;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface INatIpAddressTransaction
    {
        NatIpAddressDto AddNatIpAddress(NatIpAddressDto ipAddressDetails);

        StatusDto DeleteNatIpAddress(int ipAddressId, int apiUserId);

        NatIpAddressesDto GetAllNatIpAddresses(NatIpAddressSearchDto natIpAddressSearch);
        string GetNatExternalIp(int serverId, string ipAddress);
    }
}
