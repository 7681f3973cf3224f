using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Summary description for DiskUsageReport.
    /// </summary>
    public class DiskUsageReport : UsageSearch
    {
        

        #region " Public Members "

        /// <summary>
        /// UserId ties each row to one user. BandwidthUsageReport has no such field, so its rows
        /// can't be told apart by user.
        /// </summary>
        public int UserId
        {
            get;
            set;
        }

        /// <summary>
        /// This is a nullable  property.
        /// </summary>
        public string Label
        {
            get;
            set;
        }

        /// <summary>
        /// Value is a double while the two quantities are int, so comparing them converts the ints
        /// to double.
        /// </summary>
        public double Value
        {
            get;
            set;
        }

        /// <summary>
        /// AllocatedQuantity and UsedQuantity are independent ints. Nothing here stops UsedQuantity
        /// from being larger than AllocatedQuantity.
        /// </summary>
        public int AllocatedQuantity
        {
            get;
            set;
        }

        public int UsedQuantity
        {
            get;
            set;
        }


        #endregion

        #region " Base Method Implementations "

        /// <summary>
        /// To Map Properties 
        /// </summary>
        /// <param name="row">row - DataRow </param>
        /// <returns>bool</returns>
        public override bool MapData(DataRow row)
        {

            return true;
        }

        #endregion
    }



    /// <summary>
    /// Summary description for BandwidthUsageReport.
    /// </summary>
    public class BandwidthUsageReport : UsageSearch
    {
        #region " Public Members "

        /// <summary>
        /// This is a nullable  property.
        /// </summary>
        public string Label
        {
            get;
            set;
        }

        /// <summary>
        /// Value is a double while AllocatedQuantity and UsedQuantity are int, so arithmetic mixing
        /// them gives a double.
        /// </summary>
        public double Value
        {
            get;
            set;
        }

        public int AllocatedQuantity
        {
            get;
            set;
        }

        public int UsedQuantity
        {
            get;
            set;
        }


        #endregion

        #region " Base Method Implementations "

        /// <summary>
        /// To Map Properties 
        /// </summary>
        /// <param name="row">row - DataRow </param>
        /// <returns>bool</returns>
        public override bool MapData(DataRow row)
        {

            return true;
        }

        #endregion
    }

    /// <summary>
    /// Summary description for UsersUsageReport.
    /// </summary>
    public class UsersUsageReport : UsageSearch
    {
        #region " Public Members "

        public int UserId
        {
            get;
            set;
        }

        /// <summary>
        /// The totals are double even though the per-row quantities are int. Two rows of
        /// 2,000,000,000 add up to 4,000,000,000, which is past int's 2,147,483,647 limit but fits
        /// in a double.
        /// </summary>
        public double TotalAllocated
        {
            get;
            set;
        }

        public double TotalUsed
        {
            get;
            set;
        }


        #endregion

        #region " Base Method Implementations "

        /// <summary>
        /// To Map Properties 
        /// </summary>
        /// <param name="row">row - DataRow </param>
        /// <returns>bool</returns>
        public override bool MapData(DataRow row)
        {

            return true;
        }

        #endregion
    }


}
