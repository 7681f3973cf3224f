namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's translated public addresses (NatIpAddressController, prefix
    /// "panel-conf/nat-ip-addresses"). A {placeholder} is filled by the client's parameter of that
    /// name.
    /// </summary>
    public static class NatIpAddressController
    {
        public const string AddNatIpAddress = "panel-conf/nat-ip-addresses";
        public const string DeleteNatIpAddress = "panel-conf/nat-ip-addresses/{natId}";
        public const string GetAllNatIpAddresses = "panel-conf/nat-ip-addresses";
    }
}
