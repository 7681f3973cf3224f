/*
 * Validates a property against the regular expression returned by GetPattern, and builds its error
 * message by inserting the field name into ErrorMessageString.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using static BRARENEX.Web.Common.Localizer;
using Newtonsoft.Json;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <inheritdoc />
    public class BillingScaleAttribute : RegularExpressionAttribute
    {
        public BillingScaleAttribute() : base(GetPattern())
        {
        }

        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// Static because the constructor must call it before the instance exists, to pass the
        /// pattern text to the base.
        /// </summary>
        private static string GetPattern()
        {
            return "BILLING_SCALE_PATTERN";
        }

        public override string FormatErrorMessage(string name)
        {
            return
                string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name);
        }
    }
}
