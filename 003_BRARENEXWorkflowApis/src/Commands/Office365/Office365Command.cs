using System;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Transactions;

namespace BRARENEX.Workflow.Apis.Commands.Office365
{
    /// <summary>
    /// A PowerShell command run on an Office 365 organization's tenant: made with the settings it runs with and
    /// posted to the authenticated endpoint, which runs it and answers its result.
    /// </summary>
    public abstract class Office365Command<TResult>
    {
        protected Office365Command(PsSettings settings)
        {
            Settings = settings;
        }

        public PsSettings Settings { get; }

        /// <summary>
        /// Runs the command on the tenant and answers its result.
        /// </summary>
        public abstract TResult Execute();
    }

    /// <summary>
    /// The settings the Office 365 PowerShell commands run with: the way to the Office 365 endpoint of an
    /// organization's role, with the role's partner account and the organization's tenant.
    /// </summary>
    public class PsSettings
    {
        private EndpointsTransaction _endpoints;

        public EndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }
    }

    /// <summary>
    /// The authenticated endpoint the Office 365 commands are posted to: each runs there and its task answers
    /// its result (a failed one holds the command's exception).
    /// </summary>
    public class AuthEndpoint
    {
        public Task<TResult> Post<TResult>(Office365Command<TResult> command)
        {
            try
            {
                return Task.FromResult(command.Execute());
            }
            catch (Exception exception)
            {
                return Task.FromException<TResult>(exception);
            }
        }
    }
}
