using System;

namespace BRARENEX.Common.Exceptions.Rbx
{
    /// <summary>
    /// A new backup setting for a server that already has one.
    /// </summary>
    public class RbxEntryWithSameServerIdAlreadyExistsException : Exception
    {
        public RbxEntryWithSameServerIdAlreadyExistsException(int serverId)
            : base(string.Format("The server {0} already has backup settings.", serverId))
        {
        }
    }

    /// <summary>
    /// A change to a server's backups while a rebuild of it is running, or a rebuild from a server
    /// that is not backed up.
    /// </summary>
    public class RbxOperationNotAllowedException : Exception
    {
        public RbxOperationNotAllowedException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A rebuild onto the server the backup was taken of (it can't restore on the same server).
    /// </summary>
    public class RbxCanRestoreOnTheSameServerException : Exception
    {
        public RbxCanRestoreOnTheSameServerException(string serverName)
            : base(string.Format("The backup of {0} can't be restored on the same server.", serverName))
        {
        }
    }

    /// <summary>
    /// A rebuild of a server that is being rebuilt.
    /// </summary>
    public class RbxRebuildJobAlreadyInProgressException : Exception
    {
        public RbxRebuildJobAlreadyInProgressException(int serverId)
            : base(string.Format("A rebuild of the server {0} is already in progress.", serverId))
        {
        }
    }
}
