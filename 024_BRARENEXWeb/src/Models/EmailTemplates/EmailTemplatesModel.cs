using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.EmailTemplates
{
    public class EmailTemplatesModel : TemplateModel
    {
        private IList<EmailTemplateModel> _emailTemplateList;

        public IList<EmailTemplateModel> EmailTemplateList
        {
            get { return _emailTemplateList; }
            set { _emailTemplateList = value; }
        }

        /// <summary>
        /// TotalRecords counts every match of the search, not just the templates in
        /// EmailTemplateList.
        /// </summary>
        public int TotalRecords { get; set; }

        /// <summary>
        /// The list page's search: the language picked and the languages offered.
        /// </summary>
        public EmailTemplatesSearchModel EmailTemplatesSearch { get; set; }

        /// <summary>
        /// The list page's page of templates.
        /// </summary>
        public EmailTemplatesListModel EmailTemplatesList { get; set; }
    }
}
