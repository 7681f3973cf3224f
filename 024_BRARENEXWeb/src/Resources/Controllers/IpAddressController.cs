namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's virtualization IP addresses (IpAddressController, prefix
    /// "virtualization/ip-addresses"). A {placeholder} is filled by the client's parameter of that
    /// name.
    /// </summary>
    public static class IpAddressController
    {
        public const string AddIpAddress = "virtualization/ip-addresses";
        public const string DeleteIpAddress = "virtualization/ip-addresses/{ipAddressId}";
        public const string GetIpAddressDetail = "virtualization/ip-addresses/{ipAddressId}";
        public const string GetAllIpAddresses = "virtualization/ip-addresses";
    }
}
