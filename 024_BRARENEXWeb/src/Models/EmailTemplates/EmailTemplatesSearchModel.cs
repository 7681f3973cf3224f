using System;
using System.Web;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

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
    }
}
