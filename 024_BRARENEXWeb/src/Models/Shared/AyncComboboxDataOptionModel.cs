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

        /// <summary>
        /// Whether the option is selected when the list is shown.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Free text the page keeps with the option.
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Name and value of a data attribute written on the option.
        /// </summary>
        public string ValueEventAttributeKey { get; set; }

        public string ValueEventAttributeValue { get; set; }
    }
}
