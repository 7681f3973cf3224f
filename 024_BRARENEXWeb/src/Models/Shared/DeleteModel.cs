using System.Web.Routing;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// A deletion to confirm: what is asked, the record and where the confirmation goes (the
    /// route values of the controller and action with the record's id).
    /// </summary>
    public class DeleteModel : TemplateModel
    {
        public RouteValueDictionary DeleteParamterCollection { get; set; }

        public string DeleteText { get; set; }

        public int EntityId { get; set; }
    }
}
