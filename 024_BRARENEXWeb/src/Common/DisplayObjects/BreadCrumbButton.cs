namespace BRARENEX.Web.Common.DisplayObjects
{
    /// <summary>
    /// A button in the head of a detail page.
    /// </summary>
    public class BreadCrumbButton
    {
        public BreadCrumbButton(string text, string action, string url, string onClick, string iconClass, object routeValues = null)
        {
            Text = text;
            Action = action;
            Url = url;
            OnClick = onClick;
            IconClass = iconClass;
            RouteValues = routeValues;
        }

        /// <summary>
        /// The caption of the button.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The action the button leads to (also its element name).
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// The path of the controller (or the page) the button leads to.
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

        /// <summary>
        /// Route values sent with the action, if any.
        /// </summary>
        public object RouteValues { get; set; }
    }
}
