using System;
using Autofac;
using BRARENEX.Workflow.Services;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Resolves the registered implementations of the back end's container.
    /// </summary>
    public interface IResolver
    {
        T Resolve<T>();
    }

    /// <summary>
    /// Runs work with the back end's container (set when Web API is configured), in a lifetime scope of its own.
    /// </summary>
    public static class IoC
    {
        private class Resolver : IResolver
        {
            private readonly ILifetimeScope _scope;

            public Resolver(ILifetimeScope scope)
            {
                _scope = scope;
            }

            public T Resolve<T>()
            {
                return _scope.Resolve<T>();
            }
        }

        /// <summary>
        /// Runs the work with a resolver and answers what it answers.
        /// </summary>
        public static T ExecuteWithResolve<T>(Func<IResolver, T> work)
        {
            var container = ServiceProvider.Container ?? throw new InvalidOperationException("The back end's container is not set up.");
            using (var scope = container.BeginLifetimeScope())
            {
                return work(new Resolver(scope));
            }
        }

        /// <summary>
        /// Runs the work with a resolver (to resolve a T).
        /// </summary>
        public static void Execute<T>(Action<IResolver> work)
        {
            ExecuteWithResolve(r =>
            {
                work(r);
                return true;
            });
        }
    }
}
