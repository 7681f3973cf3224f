using System.Linq;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The context of the endpoint calls: the log entry they add to and the server bound.
    /// </summary>
    public partial class EndpointsTransaction
    {
        #region Context

        private LogDto _logContext;
        private DefaultServerBindingDto _serverBinding;

        public void UpdateLogContext(LogDto log)
        {
            _logContext = log;
        }

        public void UpdateServiceContext()
        {
            _serverBinding = null;
        }

        public void UpdateServerBinding(DefaultServerBindingDto binding)
        {
            _serverBinding = binding;
            _logContext?.AddValue("serverBinding", binding.ServerId);
        }

        EndpointServers IEndpointsTransaction.Servers => new EndpointServers(_serverBinding);

        #endregion
    }

    /// <summary>
    /// The nodes the bound server is: a server is a node of a type when it holds the server role of
    /// that name.
    /// </summary>
    public class EndpointServers
    {
        private readonly DefaultServerBindingDto _binding;

        public EndpointServers(DefaultServerBindingDto binding)
        {
            _binding = binding;
        }

        public bool HasServer(string nodeType)
        {
            if (_binding == null)
            {
                return false;
            }
            return new UnitOfWork().FindBy<ServerRoles>(x => x.ServerId == _binding.ServerId)
                .Any(x => x.SystemName == nodeType || x.RoleName == nodeType);
        }
    }
}
