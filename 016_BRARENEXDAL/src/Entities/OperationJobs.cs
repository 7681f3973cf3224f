using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Tbl_OperationJobs
    ///    </summary>
    public class OperationJobs : BusinessBaseObject
    {
        #region Properties

        /// <summary>
        /// Tbl_OperationJobs.JobId
        /// IsPK: true
        /// Is Nullable: false
        ///</summary>
        public int JobId { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.JobName
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string JobName { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.NextjobId
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string NextjobId { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.OperationId
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public int OperationId { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.NextJob
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string NextJob { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.ServerType
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string ServerType { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.StatusMessage
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string StatusMessage { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.IsCompulsory
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public bool IsCompulsory { get; set; }

        /// <summary>
        /// Tbl_OperationJobs.Flag
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string Flag { get; set; }

        #endregion Properties

        #region Map Data Method
        /// <summary>
        /// Map data to object.
        /// </summary>
        /// <param name="row">object data row</param>
        /// <returns>return true or false</returns>
        public override bool MapData(DataRow row)
        {
            // MapData reports success for every row passed in, including an empty one.
            return true;
        }
        #endregion Map Data Method
    }
}
