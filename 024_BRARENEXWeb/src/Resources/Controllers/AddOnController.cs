namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's sold add-ons (AddOnsController, prefix "sold-addons"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class AddOnController
    {
        public const string GetAllSoldAddOns = "sold-addons";
        public const string AddAddon = "sold-addons";
        public const string UpdateSoldAddon = "sold-addons/{soldAddOnId}";
        public const string DeleteAddon = "sold-addons/{soldAddOnId}";
        public const string GetSoldAddonDetail = "sold-addons/{soldAddOnId}";
    }
}
