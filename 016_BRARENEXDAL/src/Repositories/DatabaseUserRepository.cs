/*
 * Persists DatabaseUser links between a DbId and a UserAccountId through stored procedures, using
 * the parameter and reader helpers inherited from RepositoryBase. Writes fill a fixed-slot
 * parameter array and call ExecuteNonQuery. Reads call ExecuteReader and map literal column names
 * into the entity, then close the reader. Get and List both use spGetDatabaseUser, binding @id for
 * a single record or @datatbaseId for all users of one DbId.
 */
namespace BRARENEX.DAL.Repositories
{
    using System;
    using Core.Base;
    using Core.Interfaces;
    using Entities;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// DatabaseUser Repository class to perform Adding,updating and Deleting
    /// </summary>
    public class DatabaseUserRepository : RepositoryBase, IRepository<DatabaseUser>
    {
        public DatabaseUserRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }


        /// <summary>
        /// Add or Update DatabaseUser table.
        /// </summary>
        /// <param name="obj">The DatabaseUser entity</param>
        /// <returns>Returns new id if updated, if added returns 0</returns>
        public int AddOrUpdate(DatabaseUser obj)
        {
            const string SP_NAME = "spAddUpdateDatabaseUser";

            // The entity and procedure name go to InitAddOrUpdateDbParams, and slots 0 to 6 below
            // must fit the array it returns.
            DbParameter[] dbParams = this.InitAddOrUpdateDbParams(SP_NAME, obj);

            dbParams[0] = this.GetDbParam("@id", DbType.Int32, obj.DatabaseUserId);
            dbParams[1] = this.GetDbParam("@datatbaseId", DbType.Int32, obj.DbId);
            // UserAccountId is sent unchanged. Only the audit ids below get the "0 or less means
            // NULL" mapping.
            dbParams[2] = this.GetDbParam("@userAccountId", DbType.Int32, obj.UserAccountId);
            // A MinValue date, meaning never set, becomes NULL. For example, a fresh entity with
            // only UpdatedOn set sends @createdOn NULL.
            dbParams[3] = this.GetDbParam("@createdOn", DbType.DateTime, obj.CreateOn != DateTime.MinValue ? obj.CreateOn : (DateTime?)null);
            dbParams[4] = this.GetDbParam("@updatedOn", DbType.DateTime, obj.UpdatedOn != DateTime.MinValue ? obj.UpdatedOn : (DateTime?)null);
            dbParams[5] = this.GetDbParam("@createdBy", DbType.Int32, obj.AddedBy > 0 ? obj.AddedBy : (int?)null);
            dbParams[6] = this.GetDbParam("@updatedBy", DbType.Int32, obj.ModifiedBy > 0 ? obj.ModifiedBy : (int?)null);

            // The int from ExecuteNonQuery is returned unchanged, and its meaning rests with the
            // procedure and the base helper.
            int taskid = this.ExecuteNonQuery(dbParams);

            return taskid;
        }

        /// <summary>
        /// Deletes records from DatabaseUser table.
        /// </summary>
        /// <param name="databaseId">id of DatabaseUser to delete</param>
        /// <param name="deletedBy"></param>
        public void Delete(int databaseId, int deletedBy)
        {
            const string SP_NAME = "spDeleteDatabaseUser";

            DbParameter[] dbParams = this.InitDeleteDbParams(SP_NAME, deletedBy);

            // Despite the parameter name, the value goes into @DatabaseId of the delete procedure,
            // with deletedBy also passed as @deletedBy.
            dbParams[0] = this.GetDbParam("@DatabaseId", DbType.Int32, databaseId);
            dbParams[1] = this.GetDbParam("@deletedBy", DbType.Int32, deletedBy);

            this.ExecuteNonQuery(dbParams);
        }

        /// <summary>
        /// Gets a record from DatabaseUser table
        /// </summary>
        /// <param name="databaseUserId">Identity column of DatabaseUser table</param>
        /// <returns>DatabaseUser Object</returns>
        public DatabaseUser Get(int databaseUserId)
        {
            const string SP_NAME = "spGetDatabaseUser";
            DatabaseUser obj = null;

            DbParameter[] dbParams = this.InitGetDbParams(SP_NAME);
            // Get binds only @id. List binds @datatbaseId against the same procedure.
            dbParams[0] = this.GetDbParam("@id", DbType.Int32, databaseUserId);

            IDataReader dr = this.ExecuteReader(dbParams);

            // All rows are read, and only the first one becomes the result.
            while (dr.Read())
            {
                if (obj == null)
                {
                    obj = new DatabaseUser(
                        this.GetInteger(dr["Id"]),
                        this.GetInteger(dr["DatabaseId"]),
                        this.GetInteger(dr["UserAccountId"]),
                        this.GetDateTime(dr["CreatedOn"]),
                        this.GetString(dr["CreatedBy"]),
                        this.GetDateTime(dr["UpdatedOn"]),
                        this.GetString(dr["UpdatedBy"])
                        );
                }
            }

            // An empty result closes the reader and yields null.
            if (obj == null)
            {
                dr.Close();
                return null;
            }

            dr.Close();
            dr.Dispose();

            return obj;
        }

        /// <summary>
        /// Gets Datatabase user Collection
        /// </summary>
        /// <returns>DatatabaseUser Collection</returns>
        public EntityCollection<DatabaseUser> List(DatabaseUser creteria)
        {
            const string SP_NAME = "spGetDatabaseUser";
            EntityCollection<DatabaseUser> collection = new EntityCollection<DatabaseUser>();

            DbParameter[] dbParams = this.InitGetDbParams(SP_NAME);
            // Only DbId from the criteria object is used, and the other fields are ignored.
            dbParams[0] = this.GetDbParam("@datatbaseId", DbType.Int32, creteria.DbId);

            IDataReader dr = this.ExecuteReader(dbParams);

            while (dr.Read())
            {
                // Each row becomes one DatabaseUser with the same seven-column mapping as Get.
                DatabaseUser customfield = new DatabaseUser(
                    this.GetInteger(dr["Id"]),
                    this.GetInteger(dr["DatabaseId"]),
                    this.GetInteger(dr["UserAccountId"]),
                    this.GetDateTime(dr["CreatedOn"]),
                    this.GetString(dr["CreatedBy"]),
                    this.GetDateTime(dr["UpdatedOn"]),
                    this.GetString(dr["UpdatedBy"])
                    );

                collection.Add(customfield);
            }

            // The reader is closed and disposed after the loop. No rows give an empty collection.
            dr.Close();
            dr.Dispose();

            return collection;
        }
    }
}
