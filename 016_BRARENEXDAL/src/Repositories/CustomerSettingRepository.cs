/*
 * Maps CustomerSetting entities to and from stored procedures through the helpers inherited from
 * RepositoryBase. Every public method follows the same path: an Init helper builds a parameter
 * array for a procedure name, the method fills slots by index, and ExecuteNonQuery or
 * ExecuteReader runs the call. Reads go through GetEntity or GetEntities, which turn reader rows
 * into entities and close the reader. Get and List call the same procedure and differ only in
 * which parameters they pass.
 */
namespace BRARENEX.DAL.Repositories
{
    using Entities;
    using Core.Base;
    using System.Data;
    using System;

    public class CustomerSettingRepository : RepositoryBase, Core.Interfaces.IRepository<CustomerSetting>
    {
        public CustomerSettingRepository(BRARENEX.DAL.Core.Interfaces.IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Sends every field of the setting to one add-or-update procedure and returns whatever
        /// ExecuteNonQuery yields. The entity is also handed to InitAddOrUpdateDbParams, and the
        /// slots 0 to 10 filled below must fit the array that helper returns. Parameter names are
        /// passed exactly as written, so each one has to match the procedure's own declaration.
        /// </summary>
        public int AddOrUpdate(CustomerSetting customerSetting)
        {
            const string SP_NAME = "spAddUpdateCustomerSettings";

            DbParameter[] dbParams = this.InitAddOrUpdateDbParams(SP_NAME, customerSetting);

            dbParams[0] = this.GetDbParam("@customerSettingId", DbType.Int32, customerSetting.CustomerSettingId);
            // String sizes (50, 250, 100) set the declared parameter length, so they should follow
            // the column widths when those change.
            dbParams[1] = this.GetDbParam("@settingName", DbType.String, customerSetting.SettingName, 50);
            dbParams[2] = this.GetDbParam("@value", DbType.String, customerSetting.Value, 250);
            dbParams[3] = this.GetDbParam("@tenantId", DbType.Int32, customerSetting.TenantId);
            dbParams[4] = this.GetDbParam("@customerId", DbType.Int32, customerSetting.CustomerId);
            dbParams[5] = this.GetDbParam("@setingsLocation", DbType.String, customerSetting.SetingsLocation, 100);
            // DateTime.MinValue is the default of an unset DateTime and is sent as NULL. For
            // example, a new setting with no CreatedOn assigned reaches the procedure with
            // @createdOn NULL rather than year 0001.
            dbParams[6] = this.GetDbParam("@createdOn", DbType.DateTime, customerSetting.CreatedOn != DateTime.MinValue ? customerSetting.CreatedOn : (DateTime?)null);
            dbParams[7] = this.GetDbParam("@updatedOn", DbType.DateTime, customerSetting.UpdatedOn != DateTime.MinValue ? customerSetting.UpdatedOn : (DateTime?)null);
            // User ids of 0 or below count as "not set" and go out as NULL: CreatedBy = 0 sends
            // NULL, and CreatedBy = 7 sends 7.
            dbParams[8] = this.GetDbParam("@createdById", DbType.Int32, customerSetting.CreatedBy > 0 ? customerSetting.CreatedBy : (int?)null);
            dbParams[9] = this.GetDbParam("@updatedById", DbType.Int32, customerSetting.UpdatedBy > 0 ? customerSetting.UpdatedBy : (int?)null);
            // The flag travels as a one-character string: Delete == true gives "Y", and any other
            // value gives "N".
            dbParams[10] = this.GetDbParam("@isDeleted", DbType.String, customerSetting.Delete == true ? "Y" : "N", 1);
            
         
            // The meaning of the returned int is decided by ExecuteNonQuery and the procedure, and
            // it is passed straight back to the caller.
            int customerSettingId = this.ExecuteNonQuery(dbParams);

            return customerSettingId;
        }

        /// <summary>
        /// Deletes records from CustomerSetting table.
        /// </summary>
        /// <param name="userId">CustomerSettingId of CustomerSetting to delete</param>
        /// <param name="deletedBy"></param>
        public void Delete(int userId, int deletedBy)
        {
            const string SP_NAME = "spDeleteCustomerSettings";

            // deletedBy goes both to the Init helper and, just below, into slot 1 as @deletedBy.
            DbParameter[] dbParams = this.InitDeleteDbParams(SP_NAME, deletedBy);

            // The userId argument is bound as the setting's id and not as a user id.
            dbParams[0] = this.GetDbParam("@customerSettingId", DbType.Int32, userId);
            dbParams[1] = this.GetDbParam("@deletedBy", DbType.Int32, deletedBy);

            this.ExecuteNonQuery(dbParams);
        }

        /// <summary>
        /// Gets a record from CustomerSettingRepository
        /// </summary>
        /// <param name="userId">Identity column of CustomerSetting table</param>
        /// <returns>CustomerSetting Object</returns>
        public CustomerSetting Get(int userId)
        {
            // This is the same procedure that List calls, but here only the setting id is
            // supplied.
            const string SP_NAME = "spGetCustomerSettings";

            DbParameter[] dbParams = this.InitGetDbParams(SP_NAME);

            dbParams[0] = this.GetDbParam("@customerSettingId", DbType.Int32, userId);

            // GetEntity reads and closes the reader, so the caller never sees the reader.
            return this.GetEntity(this.ExecuteReader(dbParams));
        }

        /// <summary>
        /// Gets CustomerSetting Collection
        /// </summary>
        /// <returns>CustomerSetting Collection</returns>
        public EntityCollection<CustomerSetting> List(CustomerSetting creteria)
        {
            const string SP_NAME = "spGetCustomerSettings";

            DbParameter[] dbParams = this.InitListDbParams(SP_NAME);

            // Only TenantId and CustomerId of the criteria object are used as filters, and its
            // other fields are ignored.
            dbParams[0] = this.GetDbParam("@tenantId", DbType.Int32, creteria.TenantId);
            dbParams[1] = this.GetDbParam("@customerId", DbType.Int32, creteria.CustomerId);

            return this.GetEntities(this.ExecuteReader(dbParams));
        }

        /// <summary>
        /// Gets an entity from CustomerSettingsRepository data table.
        /// </summary>
        /// <param name="dr">DataReader</param>
        /// <returns>CustomerSetting object.</returns>
        private CustomerSetting GetEntity(IDataReader dr)
        {
            // Reads every row the reader returns but builds the entity only from the first. For
            // example, three matching rows yield the first row's setting, and the other two are
            // read and discarded.
            CustomerSetting customerSetting = null;

            while (dr.Read())
            {
                if (customerSetting == null)
                {
                    // The deleted flag is true only for the exact string "Y". Values such as "N",
                    // "y" or an empty string all become false.
                    customerSetting = new CustomerSetting(
                        this.GetInt32(dr[CustomerSetting.SCHEMA_IDENTITY_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_CUSTOMERSETTINGID_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_SETTINGNAME_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_VALUE_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_TENANTID_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_CUSTOMERID_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_SETTINGSLOCATION_COLUMN_NAME]),
                        this.GetDateTime(dr[CustomerSetting.SCHEMA_CREATEDON_COLUMN_NAME]),
                        this.GetDateTime(dr[CustomerSetting.SCHEMA_UPDATEDON_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_CREATEDBYID_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_UPDATEDBYID_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_ISDELETED_COLUMN_NAME]) == "Y" ? true : false);
                }
            }

            // With no rows the method closes the reader and returns null, so callers of Get must
            // check for null.
            if (customerSetting == null)
            {
                dr.Close();
                return null;
            }

            // Normal path: the reader is closed and then disposed before the entity is returned.
            dr.Close();
            dr.Dispose();

            return customerSetting;
        }

        /// <summary>
        /// Builds one CustomerSetting per row in reader order, with the same column-to-argument
        /// mapping as GetEntity. No rows give an empty collection, never null.
        /// </summary>
        private EntityCollection<CustomerSetting> GetEntities(IDataReader dr)
        {
            EntityCollection<CustomerSetting> customerSettings = new EntityCollection<CustomerSetting>();

            while (dr.Read())
            {
                CustomerSetting customerSetting = new CustomerSetting(
                    this.GetInt32(dr[CustomerSetting.SCHEMA_IDENTITY_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_CUSTOMERSETTINGID_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_SETTINGNAME_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_VALUE_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_TENANTID_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_CUSTOMERID_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_SETTINGSLOCATION_COLUMN_NAME]),
                        this.GetDateTime(dr[CustomerSetting.SCHEMA_CREATEDON_COLUMN_NAME]),
                        this.GetDateTime(dr[CustomerSetting.SCHEMA_UPDATEDON_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_CREATEDBYID_COLUMN_NAME]),
                        this.GetInt32(dr[CustomerSetting.SCHEMA_UPDATEDBYID_COLUMN_NAME]),
                        this.GetString(dr[CustomerSetting.SCHEMA_ISDELETED_COLUMN_NAME]) == "Y" ? true : false);

                customerSettings.Add(customerSetting);
            }

            // The reader is closed and disposed only after every row has been read, because the
            // entities are built while the loop advances it.
            dr.Close();
            dr.Dispose();

            return customerSettings;
        }
    }
}
