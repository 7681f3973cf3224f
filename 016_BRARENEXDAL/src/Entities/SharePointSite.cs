/*
 * Holds one SharePoint site record as a BusinessBaseObject. Constants name the table columns, and
 * the eleven-argument constructor fills the matching properties in the same order as those
 * columns. MapData leaves every property untouched. Most other properties, such as the paging,
 * sort and search values, get values only through their setters, since neither constructor assigns
 * them.
 */
using System;
using System.Data;

using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SharePointSite : BusinessBaseObject
    {
        #region Column names

        /// <summary>
        /// Listed in the same order as the full constructor's parameters, so the LoginName column
        /// pairs with siteLoginName and SiteIsDeleted pairs with delete.
        /// </summary>
        public const string SCHEMA_IDENTITY_COLUMN_NAME = "Id";
        public const string SCHEMA_SITEID_COLUMN_NAME = "SiteId";
        public const string SCHEMA_TENANTID_COLUMN_NAME = "TenantId";
        public const string SCHEMA_SITENAME_COLUMN_NAME = "SiteName";
        public const string SCHEMA_SITEURL_COLUMN_NAME = "SiteUrl";
        public const string SCHEMA_LOGINNAME_COLUMN_NAME = "LoginName";
        public const string SCHEMA_SITEISDELETED_COLUMN_NAME = "SiteIsDeleted";
        public const string SCHEMA_CREATEDON_COLUMN_NAME = "CreatedOn";
        public const string SCHEMA_UPDATEDON_COLUMN_NAME = "UpdatedOn";
        public const string SCHEMA_CREATEDBYID_COLUMN_NAME = "CreatedById";
        public const string SCHEMA_UPDATEDBYID_COLUMN_NAME = "UpdatedById";

        #endregion

        public SharePointSite()
        {
        }

        /// <summary>
        /// Parameter names differ from the properties they fill: id goes to SPSiteId, delete to
        /// Delete rather than IsDeleted, createdBy to AddedBy and updatedBy to ModifiedBy, while
        /// createdDate and updatedDate fill CreatedDate and UpdatedDate.
        /// </summary>
        public SharePointSite(int id, int siteId, int tenantId, string siteName, string siteUrl, string siteLoginName, bool delete,
            DateTime createdDate, DateTime updatedDate, int createdBy, int updatedBy)
        {
            SPSiteId = id;
            SiteId = siteId;
            TenantId = tenantId;
            SiteName = siteName;
            SiteUrl = siteUrl;
            SiteLoginName = siteLoginName;
            Delete = delete;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            AddedBy = createdBy;
            ModifiedBy = updatedBy;
        }

        /// <summary>
        /// Backing value for the read-only Id alias below, so assigning SPSiteId is the only way to
        /// change what Id returns.
        /// </summary>
        public int SPSiteId { get; set; }

        /// <summary>
        /// The key by the name the Office 365 SharePoint site transaction reads it.
        /// </summary>
        public int Id => SPSiteId;
        public string SPHostHeader { get; set; }
        public string SPDomain { get; set; }
        public int ServerRoleId { get; set; }
        public int MaxDatabaseSize { get; set; }
        public int SPUserUsage { get; set; }
        public int SPGroupUsage { get; set; }
        public bool IsSubSite { get; set; }
        public int OwnerId { get; set; }
        public decimal DBStorageUsage { get; set; }
        public int OrganizationId { get; set; }
        public int CResourceId { get; set; }
        /// <summary>
        /// Separate from Delete; the constructor sets Delete only, so IsDeleted stays false unless
        /// it is assigned directly.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int ParentSiteId { get; set; }
        public string SitePath { get; set; }
        public string SiteUrl { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        public int TotalSiteUsers { get; set; }
        public string MSOLId { get; set; }
        public string OrganizationName { get; set; }
        public string OwnerName { get; set; }
        public bool IsSSLSite { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool Delete { get; set; }
        public string SearchString { get; set; }
        public int SiteId { get; set; }
        public string SiteLoginName { get; set; }
        public string SiteName { get; set; }
        public int TenantId { get; set; }
        public DateTime UpdatedDate { get; set; }


        /// <summary>
        /// Ignores row and assigns nothing, returning true for any input, including null; an object
        /// loaded this way keeps its defaults (0, null, false and DateTime.MinValue).
        /// </summary>
        public override bool MapData(DataRow row)
        {

            return true;
        }

    }
}
