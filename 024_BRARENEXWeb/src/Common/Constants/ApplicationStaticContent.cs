namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The captions the gateway pages show in their lists and titles, from the gateway pages' resources.
    /// </summary>
    public static class ApplicationStaticContent
    {
        public static string Active { get { return Localizer.T("list-gateway", "Active"); } }
        public static string Inactive { get { return Localizer.T("list-gateway", "Inactive"); } }
        public static string Edit { get { return Localizer.T("integrated-gateways", "Edit"); } }
        public static string GatewaySetting { get { return Localizer.T("list-gateway", "GatewaySetting"); } }
        public static string Customize { get { return Localizer.T("list-gateway", "Customize"); } }
        public static string Integrate { get { return Localizer.T("integrated-gateways", "Integrate"); } }
        public static string GatewayConfig { get { return Localizer.T("list-gateway", "Configure"); } }
        public static string GatewayCurrencySetting { get { return Localizer.T("list-gateway", "CurrencySettings"); } }

        /// <summary>
        /// The title of a gateway's variables page; {0} is the gateway's name.
        /// </summary>
        public static string ConfigVariablesActionName { get { return Localizer.T("list-gateway", "ConfigVariablesActionName"); } }
    }
}
