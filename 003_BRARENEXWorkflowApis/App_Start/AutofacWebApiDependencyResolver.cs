using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Autofac;
using Autofac.Core.Lifetime;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// Web API's dependency resolver over an Autofac container: each request gets its own lifetime scope
    /// tagged "AutofacWebRequest", so registrations made InstancePerRequest live as long as the request.
    /// </summary>
    public class AutofacWebApiDependencyResolver : IDependencyResolver
    {
        private readonly ILifetimeScope _container;
        private readonly AutofacWebApiDependencyScope _rootScope;

        public AutofacWebApiDependencyResolver(ILifetimeScope container)
        {
            _container = container;
            _rootScope = new AutofacWebApiDependencyScope(container, false);
        }

        public IDependencyScope BeginScope()
        {
            return new AutofacWebApiDependencyScope(_container.BeginLifetimeScope(MatchingScopeLifetimeTags.RequestLifetimeScopeTag), true);
        }

        public object GetService(Type serviceType)
        {
            return _rootScope.GetService(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return _rootScope.GetServices(serviceType);
        }

        public void Dispose()
        {
            _container.Dispose();
        }
    }
}
