/*
 * Range check over integer bounds that reports text the base cannot convert as invalid, instead of
 * letting the conversion error escape.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Attributes.Validation
{
    public class LocalizedRangeAttribute : RangeAttribute
    {
        public LocalizedRangeAttribute(int minimum, int maximum) : base(minimum, maximum)
        {
        }

        private CaptionDelegate Caption { get; set; }

        public override bool IsValid(object value)
        {
            // The base converts the value to int before comparing, so text such as "abc" throws
            // FormatException; any other exception still propagates.
            try
            {
                return base.IsValid(value);
            }
            catch (FormatException)
            {
            }

            // Reached only when the catch above has run, so unparseable text is treated as out of
            // range.
            return false;
        }

        public override string FormatErrorMessage(string name)
        {
            return
                string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name);
        }
    }
}
