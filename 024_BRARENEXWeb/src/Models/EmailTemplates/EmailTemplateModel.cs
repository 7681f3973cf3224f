using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.EmailTemplates
{
    public class EmailTemplateModel : TemplateModel
    {
        private CaptionDelegate _localizer;

        public IList<EmailTagsModel> EmailTags { get; set; }

        public int EmailTemplateId { get; set; }
        [LocalizedRequired("email-templates", "JS11")]
        public string DisplayName { get; set; }
        /// <summary>
        /// Derived from DisplayName by removing every space and lowercasing, e.g. "Welcome New
        /// User" becomes "welcomenewuser". A null DisplayName gives an empty string, never null.
        /// </summary>
        public string TemplateName => (DisplayName == null) ? string.Empty : DisplayName.Replace(" ", string.Empty).ToLower();
        public int UserId { get; set; }
        public string SystemName { get; set; }
        /// <summary>
        /// AllowHtml lets the template body pass MVC request validation with markup in it.
        /// </summary>
        [AllowHtml]
        public string Body { get; set; }
        public string Restore { get; set; }
    }
}
