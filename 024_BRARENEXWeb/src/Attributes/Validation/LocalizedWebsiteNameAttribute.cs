/*
 * Checks a website name against the validation pattern from the settings and reports failures with
 * a localized regular-expression message.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Constants;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Common.Settings;

#pragma warning disable CS1591

namespace BRARENEX.Web.Attributes.Validation
{
    public class LocalizedWebsiteNameAttribute : RegularExpressionAttribute
    {
        public LocalizedWebsiteNameAttribute()
            : base(SettingsUtil.WebsiteNameValidationRegex)
        {
        }

        private CaptionDelegate ErrorCaption { get; set; }

        /// <summary>
        /// The message receives the field name, the website caption and the same pattern that the
        /// check uses.
        /// </summary>
        public override string FormatErrorMessage(string name) => Caption.Validation_RegularExpression(name, Caption.Field_Website, SettingsUtil.WebsiteNameValidationRegex);
    }
}
