using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Autofac;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// One lifetime scope seen as Web API's dependency scope.
    /// </summary>
    public class AutofacWebApiDependencyScope : IDependencyScope
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly bool _ownsScope;

        public AutofacWebApiDependencyScope(ILifetimeScope lifetimeScope, bool ownsScope)
        {
            _lifetimeScope = lifetimeScope;
            _ownsScope = ownsScope;
        }

        public object GetService(Type serviceType)
        {
            return _lifetimeScope.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            if (!_lifetimeScope.IsRegistered(serviceType))
            {
                return new object[0];
            }

            var enumerableType = typeof(IEnumerable<>).MakeGenericType(serviceType);
            return (IEnumerable<object>)_lifetimeScope.Resolve(enumerableType);
        }

        public void Dispose()
        {
            if (_ownsScope)
            {
                _lifetimeScope.Dispose();
            }
        }
    }
}
