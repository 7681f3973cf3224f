/*
 * Reads and writes SharePointSite records through stored procedures, using the helpers of
 * RepositoryBase. Each public method takes an array from one of the Init helpers, fills slots by
 * index and runs it. Reads end in GetEntity, which keeps the first row, or GetEntities, which
 * keeps every row, and both close the reader. List uses the paging variant of the parameter array
 * and fills only the tenant and search-string slots.
 */
namespace SharePointSiteRepositories
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using BRARENEX.DAL.Core.Base;
    using BRARENEX.DAL.Entities;

    /// <summary>
    /// SPSite repository for performing all SPSite related operations
    /// </summary>
    internal class SharePointSiteRepository : RepositoryBase, BRARENEX.DAL.Core.Interfaces.IRepository<SharePointSite>
    {
        public SharePointSiteRepository(BRARENEX.DAL.Core.Interfaces.IDatabaseContext dbContext)
            : base(dbContext)
        {
        }


        /// <summary>
        /// Add or Update SPSite table.
        /// </summary>
        /// <param name="SPSite">SPSite Entity</param>
        /// <returns> Returns new id if updated, if added returns 0</returns>
        public int AddOrUpdate(SharePointSite SPSite)
        {
            const string SP_NAME = "spAddUpdateSPDFolder";

            // The entity goes to InitAddOrUpdateDbParams with the procedure name, and slots 0 to 9
            // are then filled to fit that array.
            DbParameter[] dbParams = this.InitAddOrUpdateDbParams(SP_NAME, SPSite);

            dbParams[0] = this.GetDbParam("@siteId", DbType.Int32, SPSite.SiteId);
            dbParams[1] = this.GetDbParam("@tenantId", DbType.Int32, SPSite.TenantId);
            // Site name is declared with length 20, and URL and login name with 100 each.
            dbParams[2] = this.GetDbParam("@siteName", DbType.String, SPSite.SiteName, 20);
            dbParams[3] = this.GetDbParam("@siteurl", DbType.String, SPSite.SiteUrl, 100);
            dbParams[4] = this.GetDbParam("@loginName", DbType.String, SPSite.SiteLoginName, 100);
            // The deleted flag becomes "Y" when Delete is true and "N" otherwise, sent as a
            // one-character string.
            dbParams[5] = this.GetDbParam("@siteIsDeleted", DbType.String, SPSite.Delete? "Y" : "N", 1);
            // MinValue dates mean "not set" and go out as NULL.
            dbParams[6] = this.GetDbParam("@createdOn", DbType.DateTime, SPSite.CreatedDate != DateTime.MinValue ? SPSite.CreatedDate : (DateTime?)null);
            dbParams[7] = this.GetDbParam("@updatedOn", DbType.DateTime, SPSite.UpdatedDate != DateTime.MinValue ? SPSite.UpdatedDate : (DateTime?)null);
            // Audit user ids of 0 or below go out as NULL. For example, ModifiedBy = 0 sends NULL,
            // and ModifiedBy = 4 sends 4.
            dbParams[8] = this.GetDbParam("@createdById", DbType.Int32, SPSite.AddedBy>0 ? SPSite.AddedBy : (int?)null);
            dbParams[9] = this.GetDbParam("@updatedById", DbType.Int32, SPSite.ModifiedBy > 0 ? SPSite.ModifiedBy : (int?)null);
           
            // Returns the ExecuteNonQuery result directly, without a local.
            return this.ExecuteNonQuery(dbParams);
        }

        /// <summary>
        /// Deletes records from SPSite table.
        /// </summary>
        /// <param name="SiteId">SiteId of SPSite to delete</param>
        /// <param name="deletedBy"></param>
        public void Delete(int SiteId, int deletedBy)
        {
            const string SP_NAME = "spDeleteSPDFolder";

            // deletedBy is given to InitDeleteDbParams and is also bound below as @deletedBy.
            DbParameter[] dbParams = this.InitDeleteDbParams(SP_NAME, deletedBy);

            dbParams[0] = this.GetDbParam("@SiteId", DbType.Int32, SiteId);
            dbParams[1] = this.GetDbParam("@deletedBy", DbType.Int32, deletedBy);

            this.ExecuteNonQuery(dbParams);
        }

        /// <summary>
        /// Gets a record from SharePointSiteRepository
        /// </summary>
        /// <param name="SiteId">Identity column of SPSite table</param>
        /// <returns>SPSite Object</returns>
        public SharePointSite Get(int SiteId)
        {
            const string SP_NAME = "spGetSPDFolder";

            DbParameter[] dbParams = this.InitGetDbParams(SP_NAME);

            // The site id is the only filter, and GetEntity reduces the result to at most one
            // site.
            dbParams[0] = this.GetDbParam("@SiteId", DbType.Int32, SiteId);

            return this.GetEntity(this.ExecuteReader(dbParams));
        }

        /// <summary>
        /// Gets SPSite Collection
        /// </summary>
        /// <returns>SPSite Collection</returns>
        public EntityCollection<SharePointSite> List(SharePointSite e)
        {
            const string SP_NAME = "spGetSPDFolders";

            // The array comes from InitListWithPagingDbParams, and only slots 0 and 36 are filled
            // here. Every other slot keeps whatever that helper put there.
            DbParameter[] dbParams = this.InitListWithPagingDbParams(SP_NAME);

            dbParams[0] = this.GetDbParam("@tenantId", DbType.Int32, e.TenantId);

            // The search string is bound at index 36 with length 100, so that index has to agree
            // with the layout of the paging array.
            dbParams[36] = this.GetDbParam("@searchString", DbType.String, e.SearchString, 100);

            return this.GetEntities(this.ExecuteReader(dbParams));
        }

        /// <summary>
        /// Gets an entity from SharePointSiteRepository data table.
        /// </summary>
        /// <param name="dr">DataReader</param>
        /// <returns>SPSite object.</returns>
        private SharePointSite GetEntity(IDataReader dr)
        {
            // Reads every row but builds the site from the first row only, so extra rows are
            // discarded.
            SharePointSite SPSite = null;

            while (dr.Read())
            {
                if (SPSite == null)
                {
                    SPSite = new SharePointSite(
                        this.GetInt32(dr[SharePointSite.SCHEMA_IDENTITY_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_SITEID_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_TENANTID_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_SITENAME_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_SITEURL_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_LOGINNAME_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_SITEISDELETED_COLUMN_NAME]) == "Y" ? true : false,
                        this.GetDateTime(dr[SharePointSite.SCHEMA_CREATEDON_COLUMN_NAME]),
                        this.GetDateTime(dr[SharePointSite.SCHEMA_UPDATEDON_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_CREATEDBYID_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_UPDATEDBYID_COLUMN_NAME]));
                }
            }

            // With no rows the reader is closed and null is returned, so callers of Get must
            // handle null.
            if (SPSite == null)
            {
                dr.Close();
                return null;
            }

            // Normal path: close, then dispose, then return the site.
            dr.Close();
            dr.Dispose();

            return SPSite;
        }

        /// <summary>
        /// Creates one SharePointSite per row in reader order, using the same eleven-column mapping
        /// as GetEntity.
        /// </summary>
        private EntityCollection<SharePointSite> GetEntities(IDataReader dr)
        {
            EntityCollection<SharePointSite> SPSites = new EntityCollection<SharePointSite>();

            while (dr.Read())
            {
                SharePointSite SPSite = new SharePointSite(
                       this.GetInt32(dr[SharePointSite.SCHEMA_IDENTITY_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_SITEID_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_TENANTID_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_SITENAME_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_SITEURL_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_LOGINNAME_COLUMN_NAME]),
                        this.GetString(dr[SharePointSite.SCHEMA_SITEISDELETED_COLUMN_NAME]) == "Y" ? true : false,
                        this.GetDateTime(dr[SharePointSite.SCHEMA_CREATEDON_COLUMN_NAME]),
                        this.GetDateTime(dr[SharePointSite.SCHEMA_UPDATEDON_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_CREATEDBYID_COLUMN_NAME]),
                        this.GetInt32(dr[SharePointSite.SCHEMA_UPDATEDBYID_COLUMN_NAME]));

                SPSites.Add(SPSite);
            }

            // The reader is closed and disposed after the loop. An empty result gives an empty
            // collection, never null.
            dr.Close();
            dr.Dispose();

            return SPSites;
        }
    }
}
