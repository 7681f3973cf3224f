using System;

namespace BRARENEX.Workflow.Apis.Exceptions
{
    /// <summary>
    /// A server already has backup (Rbx) settings of its own.
    /// </summary>
    public class RbxEntryWithSameServerIdAlreadyExistsException : Exception
    {
        public RbxEntryWithSameServerIdAlreadyExistsException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The backup (Rbx) operation asked is not allowed on this server.
    /// </summary>
    public class RbxOperationNotAllowedException : Exception
    {
        public RbxOperationNotAllowedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A server's backup can't be restored onto the server itself.
    /// </summary>
    public class RbxCanRestoreOnTheSameServerException : Exception
    {
        public RbxCanRestoreOnTheSameServerException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A rebuild (restore) of the server is already running.
    /// </summary>
    public class RbxRebuildJobAlreadyInProgressException : Exception
    {
        public RbxRebuildJobAlreadyInProgressException(string message) : base(message)
        {
        }
    }
}
