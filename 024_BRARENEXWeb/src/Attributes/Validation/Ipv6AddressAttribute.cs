/*
 * Checks a property against the fixed pattern text handed to the base regular expression
 * validator, then builds its error message from ErrorMessageString.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <inheritdoc />
    /// <summary>
    /// Indicates that a property is a IPv6 address.
    /// </summary>
    public class Ipv6AddressAttribute : RegularExpressionAttribute
    {
        public Ipv6AddressAttribute() : base("IPV6_ADDRESS_PATTERN")
        {
        }

        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// The field name fills the {0} placeholder of ErrorMessageString, and the current culture
        /// decides how it is formatted.
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            return
                string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name);
        }
    }
}
