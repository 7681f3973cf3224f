/*
 * A SharePoint web template tied to a server role, and a paged list of such templates.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePointSettingsModel
{
    public class SharePointWebTemplateModel
    {
        public string TemplateId { get; set; }
        public string Name { get; set; }
        public string Lcid { get; set; }
        public int ServerRoleId { get; set; }
    }

    public class SharePointWebTemplateListModel : PaginationModel
    {       
        public SharePointWebTemplateListModel() : base() { }
        public IList<SharePointWebTemplateModel> SharePointWebTemplates { get; set; }
    }
}
