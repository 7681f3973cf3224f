/*
 * Server round-trip validation bound to an action and controller, whose error message is made by
 * inserting the field name into ErrorMessageString.
 */
using System.Globalization;
using System.Web.Mvc;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Attributes.Validation
{
    public class LocalizedRemoteAttribute : RemoteAttribute
    {
        public LocalizedRemoteAttribute(string action, string controller) : base(action, controller)
        {
        }

        private CaptionDelegate Caption { get; set; }

        public override string FormatErrorMessage(string name)
        {
            return
                string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name);
        }
    }
}
