namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The authentication methods of Outlook Anywhere and its IIS directories; the IIS methods of a
    /// server add up to one value.
    /// </summary>
    public enum ExgAuthenticationMethodEnum
    {
        Basic = 1,
        Ntlm = 2,
        Negotiate = 4
    }
}
