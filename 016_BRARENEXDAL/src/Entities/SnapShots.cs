using System;
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Tbl_SnapShots
    ///    </summary>
    public class SnapShots : BusinessBaseObject
    {
        #region Properties

        /// <summary>
        /// Tbl_SnapShots.SnapShotId
        /// IsPK: true
        /// Is Nullable: false
        ///</summary>
        public int SnapShotId { get; set; }

        /// <summary>
        /// Tbl_SnapShots.SnapShotGUId
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string SnapShotGUId { get; set; }

        /// <summary>
        /// Tbl_SnapShots.SnapShotName
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string SnapShotName { get; set; }

        /// <summary>
        /// Tbl_SnapShots.Description
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public string Description { get; set; }

        /// <summary>
        /// Tbl_SnapShots.VirtualMachineId
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public int VirtualMachineId { get; set; }

        /// <summary>
        /// Tbl_SnapShots.Dated
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public DateTime Dated { get; set; }

        /// <summary>
        /// Tbl_SnapShots.AddedBy
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public int AddedBy { get; set; }

        /// <summary>
        /// Tbl_SnapShots.ModifiedBy
        /// IsPK: false
        /// Is Nullable: false
        ///</summary>
        public int ModifiedBy { get; set; }

        /// <summary>
        /// When the snapshot was last applied to its machine (null: never).
        /// </summary>
        public DateTime? AppliedDate { get; set; }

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
