using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Setting;
using Newtonsoft.Json;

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

        /// <summary>
        /// The template's title is its display name.
        /// </summary>
        public new string Title { get => DisplayName; set => DisplayName = value; }

        /// <summary>
        /// The template's system name, as the pages name it.
        /// </summary>
        public string EmailTemplateName { get => SystemName; set => SystemName = value; }

        /// <summary>
        /// The template's body, as the pages name it.
        /// </summary>
        [AllowHtml]
        public string MailContent { get => Body; set => Body = value; }

        /// <summary>
        /// The subject of the mails made from the template (the back end's Subject).
        /// </summary>
        [JsonProperty("Subject")]
        public string MailSubject { get; set; }

        public int LanguageId { get; set; }

        /// <summary>
        /// The panel's default language, whose body a translation starts from.
        /// </summary>
        public int DefaultLanguageModel { get; set; }

        /// <summary>
        /// The languages the template is kept in.
        /// </summary>
        public IList<int> AssociatedLanguages { get; set; }

        /// <summary>
        /// Who changed the template while it was being edited (none when nobody did).
        /// </summary>
        public string ModifiedByFullName { get; set; }

        public string Description { get; set; }
        public bool IsActive { get; set; }
        public bool IsArchived { get; set; }
        public bool IsSystemGenerated { get; set; }
        public bool ActiveMailAlert { get; set; }
        public bool MailByActivity { get; set; }
        public int LocationDistance { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string TimeSpan { get; set; }
        public int Days { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public bool IsWhenCheckOut { get; set; }
        public string Abilities { get; set; }

        /// <summary>
        /// The condition (an expression over the template's arguments) under which the mail is sent.
        /// </summary>
        public string Condition { get; set; }
        public int AbilityTypes { get; set; }
        public IEnumerable<SelectListItem> Languages { get; set; }
        public IEnumerable<string> SupportedLanguages { get; set; }
        public string FromEmail { get; set; }
        [AllowHtml]
        public string DefaultBodyContent { get; set; }
        [AllowHtml]
        public string SystemGeneratedDefaultBodyContent { get; set; }
        public string TemplateArguments { get; set; }
        public string TemplateArgumentsByNeed { get; set; }
        public string FromEmailAddress { get; set; }
        public string FromAdminUserName { get; set; }
        public int MailStatus { get; set; }
        public bool IsBeforeActivityStart { get; set; }
        public bool IsActivityExpiring { get; set; }
        public bool IsAlwaysActive { get; set; }
        public string ToAdminUserName { get; set; }
        public string ToEmailAddress { get; set; }
        public string ToName { get; set; }
        public bool ToNew { get; set; }
        public bool ToOld { get; set; }
        public List<TypeItemModel> StatusList { get; set; }
        public List<TypeItemModel> MailStatusList { get; set; }
    }
}
