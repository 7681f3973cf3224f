namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// The side menu's items, by the name a page gives when it is the one being viewed.
    /// </summary>
    public static class NavigationMenuConst
    {
        public const string NatIpAddress = "NatIpAddress";
    }
}
