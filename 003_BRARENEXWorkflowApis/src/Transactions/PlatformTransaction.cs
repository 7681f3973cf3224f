#region References
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Platform;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.IO.Compression;
using System.Net.Http;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Platform reads for the workflow API, exposed through IPlatformTransaction on the shared
    /// TransactionBase.
    /// </summary>
    public class PlatformTransaction : TransactionBase, IPlatformTransaction
    {
        #region Platform

        public PlatformsDto GetPlatforms()
        {
            // Always returns null, so callers must handle a missing platform list.
            return null;
        }

        #endregion
    }
}
