using System.ComponentModel.DataAnnotations;
using System.Globalization;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    ///     Indicates that a property  value should match a specified regular expression.
    /// </summary>
    public class LocalizedRegExAttribute : RegularExpressionAttribute
    {
        /// <summary>
        /// The pattern must match the whole value; null or empty values pass unless Required is
        /// also applied.
        /// </summary>
        public LocalizedRegExAttribute(string pattern) : base(pattern)
        {
        }

        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// Formats with the current culture; the message may only use placeholder zero for the
        /// display name.
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            return
                string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name);
        }
    }
}
