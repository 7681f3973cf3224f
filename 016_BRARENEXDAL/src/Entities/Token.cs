/*
 * Represents one issued authentication token. MapData reads its ids, token text, lifetime,
 * timestamps and status flags from a DataRow and puts int.MinValue, DateTime.MinValue, false or an
 * empty string in place of database nulls. The expiry and revocation flags are copied as stored,
 * not worked out from IssuedOn and ExpiresIn.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class Token : BusinessBaseObject
	{

		public int TokenId
		{
			get;
			set;
		}

		public int UserId
		{
			get;
			set;
		}

		public string AuthToken
		{
			get;
			set;
		}

		public string ApplicationName
		{
			get;
			set;
		}

		public int ExpiresIn
		{
			get;
			set;
		}

		public DateTime IssuedOn
		{
			get;
			set;
		}

		public DateTime RevokedAt
		{
			get;
			set;
		}

		public bool IsExpired
		{
			get;
			set;
		}

		public bool IsRevoked
		{
			get;
			set;
		}

		public string Flag
		{
			get;
			set;
		}

		public string IPAddress
		{
			get;
			set;
		}
        public int CreatedBy { get; set; }
        /// <summary>
        /// MapData reads none of the properties on these lines, so a mapped Token has 0 or
        /// DateTime.MinValue in them.
        /// </summary>
        public DateTime ExpiryTime { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }


        public override bool MapData(DataRow row)
            {

                TokenId = !Convert.IsDBNull(row["TokenId"]) ? Convert.ToInt32(row["TokenId"]) : int.MinValue;
                UserId = !Convert.IsDBNull(row["UserId"]) ? Convert.ToInt32(row["UserId"]) : int.MinValue;
                AuthToken = (row["AuthToken"]).ToString();
                ApplicationName = (row["ApplicationName"]).ToString();
                // For example, a null ExpiresIn gives int.MinValue, so check for that value before
                // adding it to IssuedOn.
                ExpiresIn = !Convert.IsDBNull(row["ExpiresIn"]) ? Convert.ToInt32(row["ExpiresIn"]) : int.MinValue;
                IssuedOn = !Convert.IsDBNull(row["IssuedOn"]) ? Convert.ToDateTime(row["IssuedOn"]) : DateTime.MinValue;
                // RevokedAt is not nullable, so a token that was never revoked shows
                // DateTime.MinValue here. Test for that value, or use IsRevoked, rather than null.
                RevokedAt = !Convert.IsDBNull(row["RevokedAt"]) ? Convert.ToDateTime(row["RevokedAt"]) : DateTime.MinValue;
                IsExpired = row["IsExpired"] != DBNull.Value && Convert.ToBoolean(row["IsExpired"]);
                IsRevoked = row["IsRevoked"] != DBNull.Value && Convert.ToBoolean(row["IsRevoked"]);
                Flag = (row["Flag"]).ToString();
                IPAddress = (row["IPAddress"]).ToString();

                
                return true;
            }

    }
}
