using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Autofac;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// Gives the filter attributes of the actions and controllers what their settable properties ask for
    /// (e.g. ValidateRights' UserPermissions, Audit's AuditTransaction) from the container, as Autofac's
    /// Web API filter provider does.
    /// </summary>
    public class AutofacFilterProvider : ActionDescriptorFilterProvider, IFilterProvider
    {
        private readonly ILifetimeScope _container;

        public AutofacFilterProvider(ILifetimeScope container)
        {
            _container = container;
        }

        public new IEnumerable<FilterInfo> GetFilters(HttpConfiguration configuration, HttpActionDescriptor actionDescriptor)
        {
            var filters = base.GetFilters(configuration, actionDescriptor).ToList();
            foreach (var filter in filters)
            {
                _container.InjectUnsetProperties(filter.Instance);
            }

            return filters;
        }
    }
}
