namespace ASP
{
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// The form rows the views write: a label in the left column and the control, its validation
    /// message and an optional help text in the right one (Bootstrap 3 horizontal form).
    /// In namespace ASP, as an App_Code Razor helper would be, so that the compiled and the
    /// run-time views find it without a using.
    /// </summary>
    public static class SharedHelpers
    {
        #region Public Methods

        /// <summary>
        /// A form row: label, control and validation message.
        /// </summary>
        /// <param name="label">caption of the row</param>
        /// <param name="control">the control (html or text)</param>
        /// <param name="validation">its validation message, if any</param>
        /// <param name="showMandatory">marks the caption as mandatory</param>
        /// <param name="controlText">text shown right after the control (e.g. beside a check box)</param>
        /// <param name="labelCss">extra classes of the caption</param>
        /// <param name="rowId">id of the row, for scripts that show or hide it</param>
        /// <param name="helpText">help text shown under the control</param>
        /// <param name="textboxoptions">the control is a text box editor with options of its own (a password
        /// editor): it is held in a control container, as the server pages hold their password editors</param>
        public static MvcHtmlString RenderFormRow(string label, object control, object validation = null, bool showMandatory = false, string controlText = "", string labelCss = "", string rowId = "", string helpText = "", bool textboxoptions = false)
        {
            var row = new TagBuilder("div");
            row.AddCssClass("form-group");
            if (!string.IsNullOrEmpty(rowId))
            {
                row.MergeAttribute("id", rowId);
            }

            var content = new TagBuilder("div");
            content.AddCssClass("col-sm-8");
            content.InnerHtml = (textboxoptions ? "<span class=\"control-container\">" + ToHtml(control) + "</span>" : ToHtml(control))
                + (string.IsNullOrEmpty(controlText) ? "" : " <span class=\"control-text\">" + HttpUtility.HtmlEncode(controlText) + "</span>")
                + ToHtml(validation)
                + (string.IsNullOrEmpty(helpText) ? "" : "<span class=\"help-text\">" + HttpUtility.HtmlEncode(helpText) + "</span>");

            row.InnerHtml = RenderLabel(label, showMandatory, labelCss) + content.ToString();
            return MvcHtmlString.Create(row.ToString());
        }

        /// <summary>
        /// A form row holding a check box, with its text beside it.
        /// </summary>
        /// <param name="label">caption of the row</param>
        /// <param name="checkBox">the check box</param>
        /// <param name="validation">its validation message, if any</param>
        /// <param name="showMandatory">marks the caption as mandatory</param>
        /// <param name="checkBoxText">text beside the check box</param>
        public static MvcHtmlString RenderFormRowCheckBox(string label, object checkBox, object validation = null, bool showMandatory = false, string checkBoxText = "")
        {
            var row = new TagBuilder("div");
            row.AddCssClass("form-group");

            var checkBoxLabel = new TagBuilder("label");
            checkBoxLabel.InnerHtml = ToHtml(checkBox) + (string.IsNullOrEmpty(checkBoxText) ? "" : " " + HttpUtility.HtmlEncode(checkBoxText));
            var wrapper = new TagBuilder("div");
            wrapper.AddCssClass("checkbox");
            wrapper.InnerHtml = checkBoxLabel.ToString();

            var content = new TagBuilder("div");
            content.AddCssClass("col-sm-8");
            content.InnerHtml = wrapper.ToString() + ToHtml(validation);

            row.InnerHtml = RenderLabel(label, showMandatory, null) + content.ToString();
            return MvcHtmlString.Create(row.ToString());
        }

        #endregion

        #region Private Methods

        private static string RenderLabel(string label, bool showMandatory, string labelCss)
        {
            var tag = new TagBuilder("label");
            tag.AddCssClass("col-sm-4 control-label");
            if (!string.IsNullOrWhiteSpace(labelCss))
            {
                tag.AddCssClass(labelCss.Trim());
            }

            tag.InnerHtml = HttpUtility.HtmlEncode(label) + (showMandatory ? " <span class=\"mandatory\">*</span>" : "");
            return tag.ToString();
        }

        /// <summary>
        /// Html is written as it is; anything else is encoded as text.
        /// </summary>
        private static string ToHtml(object value)
        {
            if (value == null)
            {
                return "";
            }

            var html = value as IHtmlString;
            return html != null ? html.ToHtmlString() : HttpUtility.HtmlEncode(value.ToString());
        }

        #endregion
    }
}
