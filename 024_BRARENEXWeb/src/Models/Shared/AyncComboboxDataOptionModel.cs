using System.Web;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// One drop-down option: the text shown and the value submitted.
    /// </summary>
    public class AyncComboboxDataOptionModel
    {
        public string DisplayName { get; set; }

        public string Value { get; set; }
    }
}
