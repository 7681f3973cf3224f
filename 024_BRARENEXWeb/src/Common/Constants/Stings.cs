namespace BRARENEX.Web.Common.Constant
{
    /// <summary>
    /// Text values the controllers take as parameter defaults.
    /// </summary>
    public static class Stings
    {
        public const string Empty = "";
    }
}
