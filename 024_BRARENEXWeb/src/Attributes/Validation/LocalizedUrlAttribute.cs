using System.ComponentModel.DataAnnotations;
using System.Globalization;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <inheritdoc />
    /// <summary>
    ///     Validates the attribute recognises a valid url.
    ///     The validation rule comes from asp.net and the anonymous validator is already contemplated by
    ///     other mechanisms based in this field's value "required" rule.
    /// </summary>
    public class LocalizedUrlAttribute : RegularExpressionAttribute
    {
        /// <summary>
        /// Empty values pass this check, so Required handles presence and this handles only format.
        /// </summary>
        public LocalizedUrlAttribute() : base("URL_PATTERN")
        {
        }

        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// Formats with the current culture; only placeholder zero, the display name, is supplied.
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            return
                string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name);
        }
    }
}
