using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Web.Helpers;
using BRARENEX.Common.Validations;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every method returns null, so both the added model and any status must be null-checked.
    /// </summary>
    public class IpAddressServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Returns null rather than the added address, so no generated id can be read back.
        /// </summary>
        public IpAddressModel AddIpAddress(IpAddressModel ipAddressDetail)
        {
            return null;
        }

        public StatusModel UpdateIpAddress(IpAddressModel ipAddressDetail)
        {
            return null;
        }

        public StatusModel DeleteIpAddress(int ipAddressId)
        {
            return null;
        }

        public IpAddressModel GetIpAddressDetail(int ipAddressId)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty IpAddressesModel, even when no search details are given.
        /// </summary>
        public IpAddressesModel GetAllIpAddresses(IpAddressSearchModel searchDetail)
        {
            return null;
        }
    }
}
