using BRARENEX.Web.Models.NatIpAddress;
using BRARENEX.Web.Models.Shared;
using BRARENEX.CP.WebApiHelpers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for translated public addresses; it declares no constructor of its own.
    /// </summary>
    public class NatIpAddressServiceClient : ServiceClientBase
    {
        public NatIpAddressModel AddNatIpAddress(NatIpAddressModel ipAddressDetail)
        {
            return null; 
        }

        public StatusModel DeleteNatIpAddress(int ipAddressId)
        {
            return null;
        }

        public NatIpAddressesModel GetAllNatIpAddresses(NatIpAddressSearchModel searchDetail)
        {
            return null;
        }
    }
}
