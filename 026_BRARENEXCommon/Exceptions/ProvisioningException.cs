using System;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when a provisioning agent fails to do what it was asked.
    /// </summary>
    public class ProvisioningException : Exception
    {
        public ProvisioningException()
        {
        }

        public ProvisioningException(string message)
            : base(message)
        {
        }
    }
}
