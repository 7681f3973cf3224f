using System.Globalization;
using System.Resources;
using System.Threading;
using BRARENEX.Common.Resources;

namespace BRARENEX.Web.Common
{
    public static partial class Localizer
    {
        /// <summary>
        /// The general captions and validation messages (resource set
        /// "BRARENEX.Common.Resources.Caption.language"), in the current UI culture.
        /// </summary>
        public static class Caption
        {
            private static readonly ResourceManager _resourceManager =
                new ResourceManager("BRARENEX.Common.Resources.Caption.language", typeof(StringsCaption).Assembly);

            public static ResourceManager ResourceManager
            {
                get { return _resourceManager; }
            }

            public static CultureInfo Culture
            {
                get { return Thread.CurrentThread.CurrentUICulture; }
            }

            /// <summary>
            /// The caption stored under key; the key itself when there is none.
            /// </summary>
            public static string GetCaption(string key)
            {
                return ResourceManager.GetString(key, Culture) ?? key;
            }

            /// <summary>
            /// Caption of a website name field.
            /// </summary>
            public static string Field_Website
            {
                get { return GetCaption("Field_Website"); }
            }

            /// <summary>
            /// Message of a value that does not match the pattern its field requires.
            /// </summary>
            public static string Validation_RegularExpression(string name, string field, string pattern)
            {
                return string.Format(Culture, GetCaption("Validation_RegularExpression"), name, field, pattern);
            }
        }
    }
}
