/*
 * Collects per-object backup progress entries in a list. The list is created on first use by
 * StartBackupMessage.
 */
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Amazon;

using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Rbx
{
    public class RbxLoggingHelper : TransactionBase
    {
        public IList<RbxLoggingDto> RbxLoggingList { get; set; }

        public bool UpdateLoggingList(RbxLoggingDto loggingDto)
        {
            // Returns true for any argument and leaves the list unchanged.
            return true;
        }

        public string SerializeLoggingList()
        {
            return null;
        }

        /// <summary>
        /// Records that the backup of the object (a site's step) has started.
        /// </summary>
        public void StartBackupMessage(string objectName)
        {
            if (RbxLoggingList == null)
            {
                RbxLoggingList = new List<RbxLoggingDto>();
            }
            // Every call appends an entry, so the same object name can be listed more than once.
            RbxLoggingList.Add(new RbxLoggingDto { ObjectName = objectName, Status = "Started" });
        }
    }
}
