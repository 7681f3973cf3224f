/*
 * Carries a combo box's settings as plain settable properties with no logic of its own; every
 * value is a string except the disabled flag, and unset strings stay null.
 */
using System.Web;

namespace BRARENEX.Web.Models.Shared
{
    public class AsyncComboboxModel
    {
        public string Id { set; get; }

        public string Name { get; set; }

        public string OnChange { get; set; }

        public string OnComplete { get; set; }

        public string Url { get; set; }

        public string SelValue { get; set; }

        public string DefaultText { get; set; }

        public string DefaultValue { get; set; }

        public string CssClass { get; set; }

        public string DataProps { get; set; }

        /// <summary>
        /// Defaults to false, so the box stays enabled unless a caller sets it.
        /// </summary>
        public bool IsDisabled { get; set; }

        public string ParentId { get; set; }

        public string NoRecordFound { get; set; }
    }
}
