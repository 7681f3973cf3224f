namespace BRARENEX.Web.Common
{
    public static partial class Localizer
    {
        /// <summary>
        /// Looks up the caption stored under key in the resource set named by head.
        /// </summary>
        public delegate string CaptionDelegate(string head, string key);

        /// <summary>
        /// Looks up the description of an error code.
        /// </summary>
        public delegate string ErrorDelegate(string errorCode);
    }
}
