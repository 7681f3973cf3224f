using Autofac;
using BRARENEX.Workflow.Services;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A transaction by its interface, from the back end's container (none when it holds no class for it).
    /// </summary>
    public static class TransactionFactory
    {
        public static T Get<T>() where T : class
        {
            return ServiceProvider.Container?.ResolveOptional<T>();
        }
    }
}
