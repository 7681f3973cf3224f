using System;
using BRARENEX.Common.Exceptions;

namespace BRARENEX.Workflow.Apis.Exceptions
{
    /// <summary>
    /// A provisioning failure that the agent's answer has narrowed down to an error code.
    /// </summary>
    public class ProvisioningRefinedException : ProvisioningException
    {
        public ProvisioningRefinedException(int errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// The agent's code for the failure.
        /// </summary>
        public int ErrorCode { get; }
    }
}
