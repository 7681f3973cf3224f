namespace BRARENEX.Web.Common
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Resources;
    using BRARENEX.Common.Logging;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Resources;

    public static partial class Localizer
    {
        /// <summary>
        /// Looks up the caption <paramref name="key"/> of the resource set <paramref name="head"/>.
        /// </summary>
        public delegate string CaptionDelegate(string head, string key);

        /// <summary>
        /// Looks up the text of an error code.
        /// </summary>
        public delegate string ErrorDelegate(string errorCode);

        /// <summary>
        /// A new ResourceManager is built on every call; head picks the resource base name and a
        /// missing key falls back to "head:key" instead of null.
        /// </summary>
        public static CaptionDelegate CaptionInstance { get; } = delegate (string head, string key)
        {
            var mgr = new ResourceManager("BRARENEX.Common.Resources." + head + ".language", typeof(StringsCaption).Assembly);
            var result = mgr.GetString(key) ?? (head + ":" + key);
            return result;
        };

        /// <summary>
        /// A missing error code returns the not-found constant followed by the code, so callers
        /// always get a non-null string.
        /// </summary>
        public static ErrorDelegate ErrorInstance { get; } = delegate (string errorCode)
        {
            var mgr = new ResourceManager("BRARENEX.Common.Resources.Errors.language", typeof(StringsCaption).Assembly);
            var result = mgr.GetString(errorCode) ?? (BaseExceptionConstants.NoErrorCodeFound + " : " + errorCode);
            return result;
        };

        /// <summary>
        /// Extension method for HTML Helper
        /// </summary>
        /// <param name="helper">instance of HtmlHelper, not shown in syntaxe</param>
        /// <param name="head">second part of the name of the resource file</param>
        /// <param name="key">key name for string</param>
        public static string T(this HtmlHelper helper, string head, string key) => T(head, key);

        /// <summary>
        /// Returns the localized string for the current culture
        /// </summary>
        /// <param name="head">second part of the name of the resource file</param>
        /// <param name="key">key name for string</param>
        public static string T(string head, string key)
        {
            try
            {
                // Needs a live HttpContext; outside a request this throws and falls into the catch
                // below.
                var culture = HttpContext.Current.GetThreadCulture();
                var dictMan = System.Globalization.CultureInfo.GetCultureInfo(culture);
                // Sets the UI culture of the current thread only, which the resource lookup uses.
                System.Threading.Thread.CurrentThread.CurrentUICulture = dictMan;
                var result = CaptionInstance(head, key);
                return result;
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so views never break on a missing resource
                // but show "head.key" instead.
                LogHelper.Logger.Error("Localize error:" + head + "." + key, ex);
                return head + "." + key;
            }
        }

        /// <summary>
        /// Unlike T, this does not set the culture and has no try/catch.
        /// </summary>
        public static string E(string errorCode) => ErrorInstance(errorCode);
    }
}
