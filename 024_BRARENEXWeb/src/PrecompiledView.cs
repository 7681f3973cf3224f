using System;
using System.IO;
using System.Web.Mvc;
using System.Web.WebPages;

namespace BRARENEX.Web
{
    /// <summary>
    /// Renders one precompiled view class the way RazorView renders a compiled .cshtml, inside the
    /// layout the action chose (ViewResult.MasterName) when there is one.
    /// </summary>
    public class PrecompiledView : IView
    {
        private readonly string _virtualPath;
        private readonly Type _type;
        private readonly string _layoutPath;

        public PrecompiledView(string virtualPath, Type type, string layoutPath)
        {
            _virtualPath = virtualPath;
            _type = type;
            _layoutPath = layoutPath;
        }

        public void Render(ViewContext viewContext, TextWriter writer)
        {
            var page = (WebViewPage)Activator.CreateInstance(_type);
            page.VirtualPath = _virtualPath;
            page.ViewContext = viewContext;
            page.ViewData = viewContext.ViewData;
            page.InitHelpers();
            if (!string.IsNullOrEmpty(_layoutPath))
            {
                page.Layout = _layoutPath;
            }

            page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
        }
    }
}
