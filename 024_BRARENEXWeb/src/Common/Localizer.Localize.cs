namespace BRARENEX.Web.Common
{
    public static partial class Localizer
    {
        /// <summary>
        /// The general caption of a word or short text (e.g. "Enabled"), in the current UI
        /// culture; the text itself when it has no caption.
        /// </summary>
        public static string Localize(this string text)
        {
            return Caption.GetCaption(text);
        }
    }
}
