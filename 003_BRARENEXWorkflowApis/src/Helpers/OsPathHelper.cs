using System;
using System.IO;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Checks a folder of a server (a local or UNC path) before its contents are read.
    /// </summary>
    public class OsPathHelper : IDisposable
    {
        /// <summary>
        /// Whether the folder exists and can be listed. The user and password are those of the
        /// server's share; a path of this machine is read with the back end's own account.
        /// </summary>
        public bool CheckImagePathExistsAndAccessble(string path, string userName, string password)
        {
            try
            {
                return Directory.Exists(path) && Directory.GetFileSystemEntries(path) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
        }
    }
}
