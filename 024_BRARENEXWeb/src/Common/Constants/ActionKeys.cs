namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Names of the panel's actions that the controllers redirect to or render by name.
    /// </summary>
    public static class ActionKeys
    {
        public const string Index = "Index";
        public const string Add = "AddMailDomain";
        public const string EditMailDomain = "EditMailDomain";
    }
}
