namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Names of the panel's controllers that the controllers redirect to.
    /// </summary>
    public static class ControllerKeys
    {
        public const string Maildomain = "ExchangeMailDomains";
        public const string Organizations = "Organizations";
    }
}
