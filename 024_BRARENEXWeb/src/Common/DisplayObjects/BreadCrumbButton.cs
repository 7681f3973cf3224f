namespace BRARENEX.Web.Common.DisplayObjects
{
    /// <summary>
    /// A button in the head of a detail page.
    /// </summary>
    public class BreadCrumbButton
    {
        public BreadCrumbButton(string text, string name, string url, string onClick, string iconClass)
        {
            Text = text;
            Name = name;
            Url = url;
            OnClick = onClick;
            IconClass = iconClass;
        }

        /// <summary>
        /// The caption of the button.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The name (element id) of the button.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Where the button leads.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Script run on a click, if any.
        /// </summary>
        public string OnClick { get; set; }

        /// <summary>
        /// The Font Awesome class of the button's icon (e.g. "fa-close").
        /// </summary>
        public string IconClass { get; set; }
    }
}
