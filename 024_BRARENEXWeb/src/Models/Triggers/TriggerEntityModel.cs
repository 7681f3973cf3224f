/*
 * Extends TemplateModel with three more values: RoleId, TriggerEntityId and the EntityName string.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerEntityModel : TemplateModel
    {
        public int RoleId { get; set; }
        public int TriggerEntityId { get; set; }
        public string EntityName { get; set; }
    }
}
