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
        /// <summary>
        /// The objects an operation handled so far, one entry each.
        /// </summary>
        public IList<RbxLoggingDto> RbxLoggingList { get; set; }

        /// <summary>
        /// Adds the entry to the list.
        /// </summary>
        public bool UpdateLoggingList(RbxLoggingDto loggingDto)
        {
            if (RbxLoggingList == null) RbxLoggingList = new List<RbxLoggingDto>();
            RbxLoggingList.Add(loggingDto);
            return true;
        }

        /// <summary>
        /// The list as the XML an operation's logging packet keeps (RbxTransaction.GetRbxLoggingDetails reads it).
        /// </summary>
        public string SerializeLoggingList()
        {
            return ConvertToXml(new List<RbxLoggingDto>(RbxLoggingList ?? new List<RbxLoggingDto>()));
        }
    }
}
