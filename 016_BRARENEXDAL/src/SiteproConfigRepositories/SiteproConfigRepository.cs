/*
 * Stores SiteproConfig records, which hold a name, a URL, login credentials and database
 * credentials for a tenant, through stored procedures via RepositoryBase. Writes fill a fixed-slot
 * parameter array and call ExecuteNonQuery. Reads call ExecuteReader and hand the reader to
 * GetEntity (first row) or GetEntities (all rows), both of which close it. Get and List share
 * spGetSiteproSettings and differ only in binding @SiteproId or @tenantId.
 */
namespace SiteproConfigRepositories
{
    using System;
    using BRARENEX.DAL.Core.Base;
    using BRARENEX.DAL.Core.Interfaces;
    using BRARENEX.DAL.Entities;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// SiteproConfig Repository class to perform all operations like Add, Update and Delete on SiteproConfig entity object.
    /// </summary>
    internal class SiteproConfigRepository : RepositoryBase, IRepository<SiteproConfig>
    {
        public SiteproConfigRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Add or Update SiteproConfig table.
        /// </summary>
        /// <param name="siteproConfig">SiteproConfig Entity</param>
        /// <returns> Returns new id if updated, if added returns 0</returns>
        public int AddOrUpdate(SiteproConfig siteproConfig)
        {
            const string SP_NAME = "spAddUpdateSiteproSettings";

            // The entity goes to InitAddOrUpdateDbParams together with the procedure name, and the
            // fourteen slots filled below (0 to 13) must fit the returned array.
            DbParameter[] dbParams = this.InitAddOrUpdateDbParams(SP_NAME, siteproConfig);

            dbParams[0] = this.GetDbParam("@siteproId", DbType.Int32, siteproConfig.SiteproId);
            // Declared lengths are 150 for the name, 500 for the URL and 50 for each user name,
            // password and database-name field.
            dbParams[1] = this.GetDbParam("@siteproName", DbType.String, siteproConfig.SiteproName, 150);
            dbParams[2] = this.GetDbParam("@siteproUrl", DbType.String, siteproConfig.SiteproUrl, 500);
            dbParams[3] = this.GetDbParam("@userName", DbType.String, siteproConfig.UserName, 50);
            // Both password fields are sent as ordinary string parameters with the values held on
            // the entity.
            dbParams[4] = this.GetDbParam("@userPassword", DbType.String, siteproConfig.UserPassword, 50);
            dbParams[5] = this.GetDbParam("@siteproDbName", DbType.String, siteproConfig.SiteproDbName, 50);
            dbParams[6] = this.GetDbParam("@siteproDbUsername", DbType.String, siteproConfig.SiteproDbUsername, 50);
            dbParams[7] = this.GetDbParam("@siteproDbPassword", DbType.String, siteproConfig.SiteproDbPassword, 50);
            dbParams[8] = this.GetDbParam("@tenantId", DbType.Int32, siteproConfig.TenantId);
            // The id is cast to int? on the true branch, which gives the same result as the other
            // files: 0 or below sends NULL, and a positive id is sent.
            dbParams[9] = this.GetDbParam("@createdById",DbType.Int32, siteproConfig.CreatedBy > 0 ? (int?)siteproConfig.CreatedBy : null);
            dbParams[10] = this.GetDbParam("@createdOn", DbType.DateTime, siteproConfig.CreatedOn != DateTime.MinValue ? siteproConfig.CreatedOn : (DateTime?)null);
            dbParams[11] = this.GetDbParam("@updatedById",DbType.Int32, siteproConfig.UpdatedBy > 0 ? (int?)siteproConfig.UpdatedBy : null);
            // This test uses > where the others use !=. No DateTime is below MinValue, so both
            // forms send NULL exactly when the value is MinValue.
            dbParams[12] = this.GetDbParam("@updatedOn", DbType.DateTime, siteproConfig.UpdatedOn > DateTime.MinValue ? siteproConfig.UpdatedOn : (DateTime?)null);
            // The flag is sent as "Y" only when Delete == true, and otherwise as "N".
            dbParams[13] = this.GetDbParam("@isDeleted", DbType.String, siteproConfig.Delete == true ? "Y" : "N", 1);
            // The result of ExecuteNonQuery is returned as-is, and what it holds is set by the
            // procedure and the base helper.
            int siteproId = this.ExecuteNonQuery(dbParams);

            return siteproId;
        }

        /// <summary>
        /// Deletes records from SiteproConfig table.
        /// </summary>
        /// <param name="SiteproId">SiteproId of SiteproConfig to delete</param>
        /// <param name="deletedBy"></param>
        public void Delete(int SiteproId, int deletedBy)
        {
            const string SP_NAME = "spDeleteSiteproSettings";

            DbParameter[] dbParams = this.InitDeleteDbParams(SP_NAME, deletedBy);

            // The id is bound as @SiteproId, and deletedBy goes both to the Init helper and to
            // @deletedBy.
            dbParams[0] = this.GetDbParam("@SiteproId", DbType.Int32, SiteproId);
            dbParams[1] = this.GetDbParam("@deletedBy", DbType.Int32, deletedBy);

            this.ExecuteNonQuery(dbParams);
        }

        /// <summary>
        /// Gets a record from SiteproConfigRepository
        /// </summary>
        /// <param name="SiteproId">Identity column of SiteproConfig table</param>
        /// <returns>SiteproConfig Object</returns>
        public SiteproConfig Get(int SiteproId)
        {
            const string SP_NAME = "spGetSiteproSettings";

            DbParameter[] dbParams = this.InitGetDbParams(SP_NAME);

            // Only the id is bound. List calls this same procedure with @tenantId instead.
            dbParams[0] = this.GetDbParam("@SiteproId", DbType.Int32, SiteproId);

            return this.GetEntity(this.ExecuteReader(dbParams));
        }

        /// <summary>
        /// Gets SiteproConfig Collection
        /// </summary>
        /// <returns>SiteproConfig Collection</returns>
        public EntityCollection<SiteproConfig> List(SiteproConfig e)
        {
            const string SP_NAME = "spGetSiteproSettings";

            DbParameter[] dbParams = this.InitListDbParams(SP_NAME);
            // Only TenantId from the criteria object is used.
            dbParams[0] = this.GetDbParam("@tenantId", DbType.Int32, e.TenantId);

            return this.GetEntities(this.ExecuteReader(dbParams));
        }

        /// <summary>
        /// Gets an entity from SiteproConfigRepository data table.
        /// </summary>
        /// <param name="dr">DataReader</param>
        /// <returns>SiteproConfig object.</returns>
        private SiteproConfig GetEntity(IDataReader dr)
        {
            // Consumes all rows but builds the configuration from the first one only.
            SiteproConfig siteproConfig = null;

            while (dr.Read())
            {
                if (siteproConfig == null)
                {
                    // The constructor takes creator id before creation time, and likewise updater
                    // id before update time, which is not the order AddOrUpdate sends them in. Any
                    // change to the entity must keep this argument order.
                    siteproConfig = new SiteproConfig(
                        this.GetInt32(dr[SiteproConfig.SCHEMA_IDENTITY_COLUMN_NAME]),
                        this.GetInt32(dr[SiteproConfig.SCHEMA_SITEPROID_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_SITEPRONAME_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_SITEPROURL_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_USERNAME_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_USERPASSWORD_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_SITEPRODBNAME_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_SITEPRODBUSERNAME_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_SITEPRODBPASSWORD_COLUMN_NAME]),
                        this.GetInt32(dr[SiteproConfig.SCHEMA_TENANTID_COLUMN_NAME]),
                        this.GetInt32(dr[SiteproConfig.SCHEMA_CREATEDBYID_COLUMN_NAME]),
                        this.GetDateTime(dr[SiteproConfig.SCHEMA_CREATEDON_COLUMN_NAME]),
                        this.GetInt32(dr[SiteproConfig.SCHEMA_UPDATEDBYID_COLUMN_NAME]),
                        this.GetDateTime(dr[SiteproConfig.SCHEMA_UPDATEDON_COLUMN_NAME]),
                        this.GetString(dr[SiteproConfig.SCHEMA_ISDELETED_COLUMN_NAME]) == "Y" ? true : false);
                }
            }

            // No rows: the reader is closed and null is returned to Get's caller.
            if (siteproConfig == null)
            {
                dr.Close();
                return null;
            }

            // When a row was found, the reader is closed and disposed before returning.
            dr.Close();
            dr.Dispose();

            return siteproConfig;
        }

        /// <summary>
        /// Turns each row into a SiteproConfig using the same fifteen-column mapping as GetEntity.
        /// </summary>
        private EntityCollection<SiteproConfig> GetEntities(IDataReader dr)
        {
            EntityCollection<SiteproConfig> siteCollection = new EntityCollection<SiteproConfig>();

            while (dr.Read())
            {
                SiteproConfig siteproConfig = new SiteproConfig(
                    this.GetInt32(dr[SiteproConfig.SCHEMA_IDENTITY_COLUMN_NAME]),
                    this.GetInt32(dr[SiteproConfig.SCHEMA_SITEPROID_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_SITEPRONAME_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_SITEPROURL_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_USERNAME_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_USERPASSWORD_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_SITEPRODBNAME_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_SITEPRODBUSERNAME_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_SITEPRODBPASSWORD_COLUMN_NAME]),
                    this.GetInt32(dr[SiteproConfig.SCHEMA_TENANTID_COLUMN_NAME]),
                    this.GetInt32(dr[SiteproConfig.SCHEMA_CREATEDBYID_COLUMN_NAME]),
                    this.GetDateTime(dr[SiteproConfig.SCHEMA_CREATEDON_COLUMN_NAME]),
                    this.GetInt32(dr[SiteproConfig.SCHEMA_UPDATEDBYID_COLUMN_NAME]),
                    this.GetDateTime(dr[SiteproConfig.SCHEMA_UPDATEDON_COLUMN_NAME]),
                    this.GetString(dr[SiteproConfig.SCHEMA_ISDELETED_COLUMN_NAME]) == "Y" ? true : false);

                siteCollection.Add(siteproConfig);
            }

            // The reader is closed and disposed after the loop. A tenant with no rows gets an
            // empty collection, not null.
            dr.Close();
            dr.Dispose();

            return siteCollection;
        }
    }
}
