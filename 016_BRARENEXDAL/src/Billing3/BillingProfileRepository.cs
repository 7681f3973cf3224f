/*
 * Maps BillingProfile entities to stored procedure calls and back, working through the dbManager
 * inherited from RepositoryBase. AddOrUpdate chooses the update or insert procedure from the
 * entity's ID and sends every field. Get and List run read procedures and turn each row into an
 * entity through FillBillingProfile, which they share, so both result sets must supply the same
 * columns. Nothing is cached between calls; each method builds and runs its own command.
 */
using System;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace Billing3
{
    
    /// <summary>
    /// Implements IRepository&lt;BillingProfile&gt; by calling hcp_-prefixed stored procedures.
    /// Each method builds a fresh DbCommand, so calls are independent of one another.
    /// </summary>
    internal class BillingProfileRepository : RepositoryBase, IRepository<BillingProfile>
    {
        public BillingProfileRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Returns 1 when the procedure reports at least one affected row and 0 otherwise. A count
        /// of 0 or less, for example -1, yields 0 even if the procedure did run.
        /// </summary>
        public int AddOrUpdate(BillingProfile e)
        {
            int result = 0;
            DbCommand dbCommand;
            // A positive ID means the row already exists and is updated; 0 or a negative ID means
            // a new row is inserted.
            if (e.ID > 0)
            {
                dbCommand = this.dbManager.GetStoredProcCommand("hcp_updateBillingProfile");
                // UpdatedBy is read through .Value, so it must be set before an update. Likewise
                // CreatedBy must be set before an insert.
                this.dbManager.AddInParameter(dbCommand, "@updatedBy", DbType.Int32, e.UpdatedBy.Value);
            }
            else
            {
                dbCommand = this.dbManager.GetStoredProcCommand("hcp_insertBillingProfile");
                this.dbManager.AddInParameter(dbCommand, "@insertedBy", DbType.Int32, e.CreatedBy.Value);
            }
            // @id is sent on both paths, so the insert procedure receives the entity's ID (usually
            // 0) as well.
            this.dbManager.AddInParameter(dbCommand, "@id", DbType.Int32, e.ID);
            this.dbManager.AddInParameter(dbCommand, "@providerId", DbType.Int32, e.ProviderId);
            this.dbManager.AddInParameter(dbCommand, "@name", DbType.String, e.Name);
            this.dbManager.AddInParameter(dbCommand, "@address", DbType.String, e.Address);
            this.dbManager.AddInParameter(dbCommand, "@address2", DbType.String, e.Address2);
            this.dbManager.AddInParameter(dbCommand, "@city", DbType.String, e.City);
            this.dbManager.AddInParameter(dbCommand, "@state", DbType.String, e.StateOrProvince);
            this.dbManager.AddInParameter(dbCommand, "@country", DbType.String, e.Country);
            this.dbManager.AddInParameter(dbCommand, "@zip", DbType.String, e.Zip);
            this.dbManager.AddInParameter(dbCommand, "@phone", DbType.String, e.Phone);
            this.dbManager.AddInParameter(dbCommand, "@fax", DbType.String, e.Fax);
            this.dbManager.AddInParameter(dbCommand, "@email", DbType.String, e.Email);
            this.dbManager.AddInParameter(dbCommand, "@signatureText", DbType.String, e.SignatureText);
            this.dbManager.AddInParameter(dbCommand, "@signatureImage", DbType.String, e.SignatureImage);
            // ExecuteNonQuery returns the affected row count. That count is reduced to the 1/0
            // flag described above.
            if (this.dbManager.ExecuteNonQuery(dbCommand) > 0)
            {
                result = 1;
            }
            return result;
        }

        public void Delete(int e, int i)
        {
        }

        /// <summary>
        /// Returns null when the procedure yields no rows. If it yields several, each row
        /// overwrites the last, so the final row wins.
        /// </summary>
        public BillingProfile Get(int e)
        {
            BillingProfile result = null;
            DbCommand dbCommand = this.dbManager.GetStoredProcCommand("hcp_getBillingProfile");
            this.dbManager.AddInParameter(dbCommand, "@id", DbType.Int32, e);
            DbDataReader dbDataReader = this.dbManager.ExecuteReader(dbCommand);
            // HasRows lets an empty result skip the read loop, so result keeps its null value.
            if (dbDataReader.HasRows)
            {
                while (dbDataReader.Read())
                {
                    result = this.FillBillingProfile(dbDataReader);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a filter from the criteria entity. Returns null, not an empty collection, when
        /// nothing matches, so callers must check for null before enumerating.
        /// </summary>
        public EntityCollection<BillingProfile> List(BillingProfile e)
        {
            EntityCollection<BillingProfile> entityCollection = null;
            DbCommand dbCommand = this.dbManager.GetStoredProcCommand("hcp_listBillingProfile");
            // A null criteria object, an ID of 0 or an empty string all send DBNull. For example,
            // new BillingProfile { City = "X" } sends only @city with a value and every other
            // parameter as DBNull.
            this.dbManager.AddInParameter(dbCommand, "@id", DbType.Int32, (e != null && e.ID != 0) ? ((object)e.ID) : ((object)DBNull.Value));
            this.dbManager.AddInParameter(dbCommand, "@providerId", DbType.Int32, (e != null && e.ProviderId != 0) ? ((object)e.ProviderId) : ((object)DBNull.Value));
            this.dbManager.AddInParameter(dbCommand, "@name", DbType.String, (e != null && !string.IsNullOrEmpty(e.Name)) ? ((object)e.Name) : ((object)DBNull.Value), 50);
            this.dbManager.AddInParameter(dbCommand, "@address", DbType.String, (e != null && !string.IsNullOrEmpty(e.Address)) ? ((object)e.Address) : ((object)DBNull.Value), 200);
            this.dbManager.AddInParameter(dbCommand, "@address2", DbType.String, (e != null && !string.IsNullOrEmpty(e.Address2)) ? ((object)e.Address2) : ((object)DBNull.Value), 200);
            this.dbManager.AddInParameter(dbCommand, "@city", DbType.String, (e != null && !string.IsNullOrEmpty(e.City)) ? ((object)e.City) : ((object)DBNull.Value), 50);
            this.dbManager.AddInParameter(dbCommand, "@state", DbType.String, (e != null && !string.IsNullOrEmpty(e.StateOrProvince)) ? ((object)e.StateOrProvince) : ((object)DBNull.Value), 50);
            this.dbManager.AddInParameter(dbCommand, "@country", DbType.String, (e != null && !string.IsNullOrEmpty(e.Country)) ? ((object)e.Country) : ((object)DBNull.Value), 50);
            this.dbManager.AddInParameter(dbCommand, "@zip", DbType.String, (e != null && !string.IsNullOrEmpty(e.Zip)) ? ((object)e.Zip) : ((object)DBNull.Value), 10);
            this.dbManager.AddInParameter(dbCommand, "@phone", DbType.String, (e != null && !string.IsNullOrEmpty(e.Phone)) ? ((object)e.Phone) : ((object)DBNull.Value), 30);
            this.dbManager.AddInParameter(dbCommand, "@fax", DbType.String, (e != null && !string.IsNullOrEmpty(e.Fax)) ? ((object)e.Fax) : ((object)DBNull.Value), 30);
            this.dbManager.AddInParameter(dbCommand, "@email", DbType.String, (e != null && !string.IsNullOrEmpty(e.Email)) ? ((object)e.Email) : ((object)DBNull.Value), 50);
            this.dbManager.AddInParameter(dbCommand, "@signatureText", DbType.String, (e != null && !string.IsNullOrEmpty(e.SignatureText)) ? ((object)e.SignatureText) : ((object)DBNull.Value), 250);
            this.dbManager.AddInParameter(dbCommand, "@signatureImage", DbType.String, (e != null && !string.IsNullOrEmpty(e.SignatureImage)) ? ((object)e.SignatureImage) : ((object)DBNull.Value), 250);
            DbDataReader dbDataReader = this.dbManager.ExecuteReader(dbCommand);
            if (dbDataReader.HasRows)
            {
                // The collection is created only once a row is known to exist; this is why an
                // empty result returns null.
                entityCollection = new EntityCollection<BillingProfile>();
                while (dbDataReader.Read())
                {
                    entityCollection.Add(this.FillBillingProfile(dbDataReader));
                }
            }
            return entityCollection;
        }

        /// <summary>
        /// Copies one reader row into a new entity. A DBNull column leaves the property at its
        /// default. Every named column must exist in the result set, and each value must already be
        /// of the cast type (int, string, DateTime), or the direct cast throws.
        /// </summary>
        private BillingProfile FillBillingProfile(DbDataReader dr)
        {
            BillingProfile billingProfile = new BillingProfile();
            if (!Convert.IsDBNull(dr["id"]))
            {
                // Unboxing with (int) requires the column to be a 32-bit integer exactly; a wider
                // or narrower numeric column would throw InvalidCastException.
                billingProfile.ID = (int)dr["id"];
            }
            if (!Convert.IsDBNull(dr["providerId"]))
            {
                billingProfile.ProviderId = (int)dr["providerId"];
            }
            if (!Convert.IsDBNull(dr["name"]))
            {
                billingProfile.Name = (string)dr["name"];
            }
            if (!Convert.IsDBNull(dr["address"]))
            {
                billingProfile.Address = (string)dr["address"];
            }
            if (!Convert.IsDBNull(dr["address2"]))
            {
                billingProfile.Address2 = (string)dr["address2"];
            }
            if (!Convert.IsDBNull(dr["city"]))
            {
                billingProfile.City = (string)dr["city"];
            }
            if (!Convert.IsDBNull(dr["state"]))
            {
                billingProfile.StateOrProvince = (string)dr["state"];
            }
            if (!Convert.IsDBNull(dr["country"]))
            {
                billingProfile.Country = (string)dr["country"];
            }
            if (!Convert.IsDBNull(dr["zip"]))
            {
                billingProfile.Zip = (string)dr["zip"];
            }
            if (!Convert.IsDBNull(dr["phone"]))
            {
                billingProfile.Phone = (string)dr["phone"];
            }
            if (!Convert.IsDBNull(dr["fax"]))
            {
                billingProfile.Fax = (string)dr["fax"];
            }
            if (!Convert.IsDBNull(dr["email"]))
            {
                billingProfile.Email = (string)dr["email"];
            }
            if (!Convert.IsDBNull(dr["signatureText"]))
            {
                billingProfile.SignatureText = (string)dr["signatureText"];
            }
            if (!Convert.IsDBNull(dr["signatureImage"]))
            {
                billingProfile.SignatureImage = (string)dr["signatureImage"];
            }
            // Audit columns are read back here but never sent by AddOrUpdate beyond the
            // insertedBy/updatedBy user ID.
            if (!Convert.IsDBNull(dr["createdDate"]))
            {
                billingProfile.CreatedDate = (DateTime)dr["createdDate"];
            }
            if (!Convert.IsDBNull(dr["createdBy"]))
            {
                billingProfile.CreatedBy = (int)dr["createdBy"];
            }
            if (!Convert.IsDBNull(dr["updatedDate"]))
            {
                billingProfile.UpdatedDate = (DateTime)dr["updatedDate"];
            }
            // UpdatedBy is stored here, so an entity loaded by Get and passed back to AddOrUpdate
            // carries the last updater unless the caller changes it.
            if (!Convert.IsDBNull(dr["updatedBy"]))
            {
                billingProfile.UpdatedBy = (int)dr["updatedBy"];
            }
            return billingProfile;
        }
    }
}
