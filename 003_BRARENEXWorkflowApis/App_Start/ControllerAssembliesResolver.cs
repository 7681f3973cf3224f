using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Http.Dispatcher;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// The assemblies Web API looks for controllers in: those of the inner resolver that reference
    /// Web API. Others can hold no controller, and some hold types that don't load under Mono
    /// (TaskScheduler's event records), which would stop the controller scan at start.
    /// </summary>
    public class ControllerAssembliesResolver : IAssembliesResolver
    {
        private readonly IAssembliesResolver _inner;

        public ControllerAssembliesResolver(IAssembliesResolver inner)
        {
            _inner = inner;
        }

        public ICollection<Assembly> GetAssemblies()
        {
            return _inner.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(n => n.Name == "System.Web.Http"))
                .ToList();
        }
    }
}
