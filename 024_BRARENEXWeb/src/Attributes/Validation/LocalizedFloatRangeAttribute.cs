using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Attributes.Validation
{
    public class LocalizedFloatRangeAttribute : RangeAttribute
    {
        public LocalizedFloatRangeAttribute(double minimum, double maximum) : base(minimum, maximum)
        {
        }

        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// Input is parsed with the UI culture's number format before the base range check, while
        /// the base check would otherwise use the current culture.
        /// </summary>
        public override bool IsValid(object value)
        {
            //By default RangeAttribute validator is using current culture number format
            //but the user can fill any value with numerical format. So this is a 
            //wokaround to make it work.
            if (value != null && !string.Empty.Equals(value))
            {
                // Unparseable text is reported as invalid; empty text is left to the base check,
                // which lets it through as the integer version does.
                try
                {
                    value = Convert.ToDecimal(value, Thread.CurrentThread.CurrentUICulture.NumberFormat);
                }
                catch (FormatException)
                {
                    return false;
                }
                catch (OverflowException)
                {
                    return false;
                }
            }

            return base.IsValid(value);
        }

        public override string FormatErrorMessage(string name)
        {
            return
                string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name);
        }
    }
}
