using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Web.WebPages;

namespace BRARENEX.Web
{
    /// <summary>
    /// Razor view engine that also serves the precompiled views of an assembly: classes deriving
    /// from WebViewPage, found by their [PageVirtualPath] or, where that is missing, by their class
    /// name (_Page_Views_X_Y_cshtml is ~/Views/X/Y.cshtml). A path with no precompiled class is
    /// left to Razor, so .cshtml files (layouts, partials) still compile at run time.
    /// </summary>
    public class PrecompiledViewEngine : RazorViewEngine
    {
        private static readonly Regex _pageClassName = new Regex("^_Page_Views_([^_]+)_(.+)_cshtml$");

        private readonly IDictionary<string, Type> _views;

        public PrecompiledViewEngine(Assembly assembly)
        {
            _views = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var type in GetLoadableTypes(assembly))
            {
                if (type.IsAbstract || !typeof(WebViewPage).IsAssignableFrom(type))
                {
                    continue;
                }

                var virtualPath = GetVirtualPath(type);
                if (virtualPath != null && !_views.ContainsKey(virtualPath))
                {
                    _views.Add(virtualPath, type);
                }
            }
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return _views.ContainsKey(virtualPath) || base.FileExists(controllerContext, virtualPath);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            Type type;
            if (_views.TryGetValue(viewPath, out type))
            {
                return new PrecompiledView(viewPath, type, masterPath);
            }

            return base.CreateView(controllerContext, viewPath, masterPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            Type type;
            if (_views.TryGetValue(partialPath, out type))
            {
                return new PrecompiledView(partialPath, type, null);
            }

            return base.CreatePartialView(controllerContext, partialPath);
        }

        private static string GetVirtualPath(Type type)
        {
            var attribute = type.GetCustomAttribute<PageVirtualPathAttribute>();
            if (attribute != null)
            {
                return attribute.VirtualPath;
            }

            var match = _pageClassName.Match(type.Name);
            return match.Success ? "~/Views/" + match.Groups[1].Value + "/" + match.Groups[2].Value + ".cshtml" : null;
        }

        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
