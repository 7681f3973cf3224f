using System.Collections.Generic;

namespace BRARENEX.Web.Models
{
    /// <summary>
    /// A picker that fills the field ReturnProperty of the form FormId (inside ContainerId) with what is picked;
    /// SelectedIds are those picked already.
    /// </summary>
    public class AutocompleteWidgetModel
    {
        public string ModelName { get; set; }

        public string FormId { get; set; }

        public string ContainerId { get; set; }

        public string ReturnProperty { get; set; }

        public List<int> SelectedIds { get; } = new List<int>();
    }
}
