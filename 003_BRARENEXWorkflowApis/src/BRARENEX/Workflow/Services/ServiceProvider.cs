using Autofac;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Services
{
    /// <summary>
    /// Hands a transaction the other transactions and services it works with, from the back end's
    /// container (set when Web API is configured).
    /// </summary>
    public class ServiceProvider
    {
        private readonly ILifetimeScope _scope;

        private ServiceProvider(string name, ILifetimeScope scope)
        {
            Name = name;
            _scope = scope;
        }

        /// <summary>
        /// The container the back end's types are registered in.
        /// </summary>
        public static ILifetimeScope Container { get; set; }

        /// <summary>
        /// The name of the transaction the provider serves.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// A provider for the named transaction. A logger not given yet (null) is set to the
        /// container's error log transaction, when one is registered.
        /// </summary>
        public static ServiceProvider Create(string name, ref IErrorLogTransaction logger)
        {
            var container = Container ?? throw new System.InvalidOperationException("The back end's container is not set up.");
            if (logger == null && container.TryResolve(out IErrorLogTransaction registered))
            {
                logger = registered;
            }
            return new ServiceProvider(name, container);
        }

        /// <summary>
        /// The registered implementation of T; throws when none is registered.
        /// </summary>
        public T Resolve<T>()
        {
            return _scope.Resolve<T>();
        }
    }
}
