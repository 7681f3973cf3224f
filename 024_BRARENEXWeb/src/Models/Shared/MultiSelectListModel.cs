/*
 * Describes one multi-select control: the items already chosen, plus text settings for its
 * container, id and name lists, callback, template and action, with no logic of its own.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    public class MultiSelectListModel
    {
        public IList<MultiSelectModel> SelectedItems { get; set; }
        public string ContainerName { get; set; }
        public string IdsList { get; set; }
        public string NamesList { get; set; }
        public string CallBackFunc { get; set; }
        public string TemplateName { get; set; }
        public bool IsPercentage { get; set; }
        public string ControllerAction { get; set; }
        public string HideSearch { get; set; }
    }
}
