/*
 * Holds one user's load-balancer setting. MapData copies seven named columns from a DataRow into
 * typed properties and turns database nulls into fixed defaults. Every column it reads must exist
 * in the row, because the DataRow indexer throws on an unknown column name.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class LoadBalancerSetting : BusinessBaseObject
	{

		public int UserId
		{
			get;
			set;
		}

		public int UserLBSId
		{
			get;
			set;
		}

		public int DefaultLBSId
		{
			get;
			set;
		}

		public string UserLBSName
		{
			get;
			set;
		}

		public string DefaultLBSName
		{
			get;
			set;
		}

		public bool IsDeleted
		{
			get;
			set;
		}

		public int? DeletedBy
		{
			get;
			set;
		}
        /// <summary>
        /// MapData fills none of the properties from here down, so after mapping they keep 0, null
        /// or DateTime.MinValue unless something else sets them.
        /// </summary>
        public string AdminPassword { get; set; }
        public int AvgConnections { get; set; }
        public int CreatedBy { get; set; }
        public string FTPPassword { get; set; }
        public string FTPUserName { get; set; }
        public int LoadBalancerId { get; set; }
        public int ModifiedBy { get; set; }
        public int ParentId { get; set; }
        public DateTime RunFrom { get; set; }
        public string SearchDomain { get; set; }
        public string ServerName { get; set; }
        public int StudentCapacity { get; set; }


        public override bool MapData(DataRow row)
            {

                // A null integer column becomes int.MinValue rather than 0, so a stored 0 and a
                // missing value can still be told apart.
                UserId = !Convert.IsDBNull(row["UserId"]) ? Convert.ToInt32(row["UserId"]) : int.MinValue;
                UserLBSId = !Convert.IsDBNull(row["UserLBSId"]) ? Convert.ToInt32(row["UserLBSId"]) : int.MinValue;
                DefaultLBSId = !Convert.IsDBNull(row["DefaultLBSId"]) ? Convert.ToInt32(row["DefaultLBSId"]) : int.MinValue;
                // ToString on DBNull gives an empty string, so a null name arrives as empty, not
                // as null.
                UserLBSName = (row["UserLBSName"]).ToString();
                DefaultLBSName = (row["DefaultLBSName"]).ToString();
                IsDeleted = row["IsDeleted"] != DBNull.Value && Convert.ToBoolean(row["IsDeleted"]);
                // DeletedBy is the only nullable field, so a null column maps to null here instead
                // of the int.MinValue default used above.
                DeletedBy = Convert.IsDBNull(row["DeletedBy"]) ? (int?) null : Convert.ToInt32(row["DeletedBy"]);

                
                return true;
            }

    }
}
