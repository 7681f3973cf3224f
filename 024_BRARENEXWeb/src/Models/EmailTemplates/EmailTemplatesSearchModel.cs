using System;
using System.Collections.Generic;
using System.Web;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Setting;

namespace BRARENEX.Web.Models.EmailTemplates
{
    public class EmailTemplatesSearchModel : PaginationModel
    {
        private CaptionDelegate _localizer = CaptionInstance;

        public int UserId { get; set; }
        public int LanguageId { get; set; }
        public string SystemName { get; set; }
        /// <summary>
        /// Same rule as EmailTemplateModel.TemplateName but built from SystemName, so both
        /// normalize names the same way. A null SystemName gives an empty string.
        /// </summary>
        public string TemplateName => (SystemName == null) ? string.Empty : SystemName.Replace(" ", string.Empty).ToLower();

        /// <summary>
        /// Part of the display name of the templates searched for.
        /// </summary>
        public string EmailTemplateName { get; set; }

        /// <summary>
        /// The languages offered to pick the templates' language.
        /// </summary>
        public IEnumerable<LanguageModel> Languages { get; set; }

        /// <summary>
        /// The templates of the language picked.
        /// </summary>
        public IList<EmailTemplateModel> EmailTemplates { get; set; }

        /// <summary>
        /// Every template, for the search's suggestions.
        /// </summary>
        public IList<EmailTemplateModel> TemplateList { get; set; }
    }
}
