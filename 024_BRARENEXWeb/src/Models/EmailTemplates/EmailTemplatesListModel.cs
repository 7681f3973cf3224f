using BRARENEX.Web.Models.Navigation;

namespace BRARENEX.Web.Models.EmailTemplates
{
    /// <summary>
    /// One page of e-mail templates with the pager under it.
    /// </summary>
    public class EmailTemplatesListModel
    {
        public PagedList<EmailTemplateModel> PagedEmailTemplates { get; set; }

        public PagerOptions PagerOptions { get; set; }
    }
}
