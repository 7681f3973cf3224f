using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Services
{
    /// <summary>
    /// Names a page's pieces for its view: the layout it renders in and the name of its model.
    /// </summary>
    public static class WebHelper
    {
        /// <summary>
        /// The layout page of a layout mode (the one LayoutInjecter sets), e.g. ~/Views/Shared/_ListLayout.cshtml.
        /// </summary>
        public static string GetLayout(Layouts layout)
        {
            return "~/Views/Shared/_" + layout + "Layout.cshtml";
        }

        /// <summary>
        /// The name of a page's model: the page's name followed by Model (AddEndpointBatch → AddEndpointBatchModel).
        /// </summary>
        public static string GetModelName(string pageName)
        {
            return string.IsNullOrEmpty(pageName) ? null : pageName + "Model";
        }
    }
}
