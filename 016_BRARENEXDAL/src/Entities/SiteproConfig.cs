/*
 * Holds one Sitepro configuration row as a BusinessBaseObject. Fifteen constants name the table
 * columns, and the full constructor fills the matching properties in that same column order.
 * MapData reads nothing, so values come only from the constructor or the setters. Look-alike pairs
 * exist side by side, Url beside SiteproUrl and Password beside UserPassword, and of these the
 * constructor fills only SiteproUrl and UserPassword.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SiteproConfig : BusinessBaseObject
    {
        #region Column names

        /// <summary>
        /// Column order here matches the constructor's parameter order, ending with IsDeleted,
        /// whose value the constructor stores in Delete.
        /// </summary>
        public const string SCHEMA_IDENTITY_COLUMN_NAME = "Id";
        public const string SCHEMA_SITEPROID_COLUMN_NAME = "SiteproId";
        public const string SCHEMA_SITEPRONAME_COLUMN_NAME = "SiteproName";
        public const string SCHEMA_SITEPROURL_COLUMN_NAME = "SiteproUrl";
        public const string SCHEMA_USERNAME_COLUMN_NAME = "UserName";
        public const string SCHEMA_USERPASSWORD_COLUMN_NAME = "UserPassword";
        public const string SCHEMA_SITEPRODBNAME_COLUMN_NAME = "SiteproDbName";
        public const string SCHEMA_SITEPRODBUSERNAME_COLUMN_NAME = "SiteproDbUsername";
        public const string SCHEMA_SITEPRODBPASSWORD_COLUMN_NAME = "SiteproDbPassword";
        public const string SCHEMA_TENANTID_COLUMN_NAME = "TenantId";
        public const string SCHEMA_CREATEDBYID_COLUMN_NAME = "CreatedById";
        public const string SCHEMA_CREATEDON_COLUMN_NAME = "CreatedOn";
        public const string SCHEMA_UPDATEDBYID_COLUMN_NAME = "UpdatedById";
        public const string SCHEMA_UPDATEDON_COLUMN_NAME = "UpdatedOn";
        public const string SCHEMA_ISDELETED_COLUMN_NAME = "IsDeleted";

        #endregion

        public SiteproConfig()
        {
        }

        /// <summary>
        /// Assigns each of the fifteen parameters to one property; UserId, Url, Password, IsEnable,
        /// UseHostSettings and IsHostEnable stay at their defaults.
        /// </summary>
        public SiteproConfig(int id, int siteproId, string siteproName, string siteproUrl, string userName, string userPassword,
            string siteproDbName, string siteproDbUsername, string siteproDbPassword, int tenantId, int createdBy, DateTime createdOn,
            int updatedBy, DateTime updatedOn, bool delete)
        {
            Id = id;
            SiteproId = siteproId;
            SiteproName = siteproName;
            SiteproUrl = siteproUrl;
            UserName = userName;
            UserPassword = userPassword;
            SiteproDbName = siteproDbName;
            SiteproDbUsername = siteproDbUsername;
            SiteproDbPassword = siteproDbPassword;
            TenantId = tenantId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            UpdatedBy = updatedBy;
            UpdatedOn = updatedOn;
            Delete = delete;
        }

        public int Id { get; set; }

        public int UserId { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsEnable { get; set; }
        public bool UseHostSettings { get; set; }
        /// <summary>
        /// Nullable, so an unset value (null) stays distinct from an explicit false, unlike
        /// IsEnable and UseHostSettings.
        /// </summary>
        public bool? IsHostEnable { set; get; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool Delete { get; set; }
        public string SiteproDbName { get; set; }
        public string SiteproDbPassword { get; set; }
        public string SiteproDbUsername { get; set; }
        public int SiteproId { get; set; }
        public string SiteproName { get; set; }
        public string SiteproUrl { get; set; }
        public int TenantId { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime UpdatedOn { get; set; }
        public string UserPassword { get; set; }


        /// <summary>
        /// Returns true without reading row or setting any property, so it succeeds for any row and
        /// leaves the object as it was.
        /// </summary>
        public override bool MapData(DataRow row)
        {

            return true;
        }

    }
}
