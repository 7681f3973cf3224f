/*
 * Carries one relationship URL to a view through the shared template model.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class O365ResellerRelationshipUrlModel : TemplateModel
    {
        public string RelationshipUrl { get; set; }
    }
}
