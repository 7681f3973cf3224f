using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.EmailTemplates
{
    /// <summary>
    /// The template's page: the template, the languages it may still be written in, the
    /// arguments its body and condition may use and the operators a condition may use.
    /// </summary>
    public class EmailTemplateDetailsModel : TemplateModel
    {
        public EmailTemplateModel EmailTemplate { get; set; }

        /// <summary>
        /// The languages the template is not yet kept in.
        /// </summary>
        public List<SelectListItem> Languages { get; set; }

        public bool IsDefaultLanguage { get; set; }

        /// <summary>
        /// Someone else changed the template meanwhile (ModifiedBy).
        /// </summary>
        public bool IsConflict { get; set; }

        public string ModifiedBy { get; set; }

        /// <summary>
        /// The placeholders a template's body may hold.
        /// </summary>
        public IList<string> VariableList { get; set; }

        public string ErrorCode { get; set; }

        public List<TypeItemModel> StatusList { get; set; }

        /// <summary>
        /// The arguments a condition may test.
        /// </summary>
        public IList<string> ConditionVariableList { get; set; }

        /// <summary>
        /// The operators each kind of argument may be tested with.
        /// </summary>
        public IDictionary<string, IList<string>> ObjectOperatorsDictionary { get; set; }

        /// <summary>
        /// The kinds of argument and the type of each.
        /// </summary>
        public IDictionary<string, string> ObjectTypeDictionary { get; set; }

        public List<EmailTemplateConditionOperatorModel> ConditionOperators { get; set; }
    }
}
