/*
 * Holds one base operating system type for a template-based view, with a display name, a detail
 * value and flags for Windows, default and active. Two read-only properties turn the Windows and
 * active flags into localized labels for display.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Shared;
using NLog;
using System;
using System.Web;

namespace BRARENEX.Web.Models.Resource
{
    public class BaseOsTypeModel : TemplateModel
    {
        public int ResourceComponentPropId { get; set; }

        [LocalizedRequired("baseos-types", "JS1")]
        public string DisplayName { get; set; }

        public string DetailValue { get; set; }
        public bool IsWindows { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        public string OperatingSystem
        {
            // Both texts are read per call from the "baseos-types" captions, so the label follows
            // the language of the current request.
            get { return IsWindows ? Web.Common.Localizer.T("baseos-types", "Windows") : Web.Common.Localizer.T("baseos-types", "Linux"); }
        }

        public string Status
        {
            // Like OperatingSystem, the caption is looked up on every read, so true shows the
            // "Active" text and false the "Inactive" text.
            get { return IsActive ? Web.Common.Localizer.T("baseos-types", "Active") : Web.Common.Localizer.T("baseos-types", "Inactive"); }
        }
    }
}
