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

        /// <summary>
        /// DisplayName is the only field here marked required; its message comes from the
        /// "baseos-types" text set under key "JS1".
        /// </summary>
        [LocalizedRequired("baseos-types", "JS1")]
        public string DisplayName { get; set; }

        public string DetailValue { get; set; }
        public bool IsWindows { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// OperatingSystem and Status have getters only, so model binding never sets them and
        /// posted values for them are ignored.
        /// </summary>
        public string OperatingSystem
        {
            // Both status texts are read per call from string tables indexed by Thread.LangIndex,
            // so the label follows the language of the current request; each table needs an entry
            // for every language index or this getter fails.
            get { return IsWindows ? CommonStrings.Windows[Thread.LangIndex] : CommonStrings.Linux[Thread.LangIndex]; }
        }

        public string Status
        {
            // IsActive chooses only the label here; changing it does not touch any stored record.
            get { return IsActive ? CommonStrings.Active[Thread.LangIndex] : CommonStrings.Inactive[Thread.LangIndex]; }
        }
    }
}
