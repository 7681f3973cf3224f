/*
 * Stores and reads DatabaseTask records through stored procedures, using the parameter and reader
 * helpers inherited from RepositoryBase. Writes fill a fixed-slot parameter array and run
 * ExecuteNonQuery. Reads run ExecuteReader and build entities inline from columns looked up by
 * literal name, then close and dispose the reader. Get keeps only the first returned row, and List
 * keeps all of them.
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
    /// DatabaseTask Repository class to perform Adding,updating and Deleting
    /// </summary>
    public class DatabaseTaskRepository : RepositoryBase, IRepository<DatabaseTask>
    {
        public DatabaseTaskRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }


        /// <summary>
        /// Add or Update DatabaseTask table.
        /// </summary>
        /// <param name="obj">The DatabaseTask entity</param>
        /// <returns>Returns new id if updated, if added returns 0</returns>
        public int AddOrUpdate(DatabaseTask obj)
        {
            const string SP_NAME = "spAddUpdateDatabaseTask";

            // The entity goes to InitAddOrUpdateDbParams together with the procedure name, and the
            // seven slots assigned below must fit the array it returns.
            DbParameter[] dbParams = this.InitAddOrUpdateDbParams(SP_NAME, obj);

            // Parameter names such as @datatbaseId are sent exactly as written and must match the
            // procedure's declared names.
            dbParams[0] = this.GetDbParam("@id", DbType.Int32, obj.DatabaseTaskId);
            dbParams[1] = this.GetDbParam("@datatbaseId", DbType.Int32, obj.DbId);
            // An unset (MinValue) CreateOn or UpdatedOn is sent as NULL instead of the year-0001
            // date.
            dbParams[2] = this.GetDbParam("@createdOn", DbType.DateTime, obj.CreateOn != DateTime.MinValue ? obj.CreateOn : (DateTime?)null);
            dbParams[3] = this.GetDbParam("@updatedOn", DbType.DateTime, obj.UpdatedOn != DateTime.MinValue ? obj.UpdatedOn : (DateTime?)null);
            // AddedBy and ModifiedBy of 0 or less become NULL. For example, AddedBy = 0 sends
            // NULL, and AddedBy = 12 sends 12.
            dbParams[4] = this.GetDbParam("@createdBy", DbType.Int32, obj.AddedBy > 0 ? obj.AddedBy : (int?)null);
            dbParams[5] = this.GetDbParam("@updatedBy", DbType.Int32, obj.ModifiedBy > 0 ? obj.ModifiedBy : (int?)null);
            // StatusId is sent as-is, with no sentinel mapping, so 0 reaches the procedure as 0.
            dbParams[6] = this.GetDbParam("@statusId", DbType.Int32, obj.StatusId);

            int taskid = this.ExecuteNonQuery(dbParams);

            return taskid;
        }

        /// <summary>
        /// Deletes records from DatabaseTask table.
        /// </summary>
        /// <param name="customFieldId">id of Database Task to delete</param>
        /// <param name="deletedBy"></param>
        public void Delete(int customFieldId, int deletedBy)
        {
            const string SP_NAME = "spDeleteDatabaseTask";

            DbParameter[] dbParams = this.InitDeleteDbParams(SP_NAME, deletedBy);

            // The argument is bound to @id of the delete procedure, and deletedBy is sent both
            // here and to InitDeleteDbParams.
            dbParams[0] = this.GetDbParam("@id", DbType.Int32, customFieldId);
            dbParams[1] = this.GetDbParam("@deletedBy", DbType.Int32, deletedBy);

            this.ExecuteNonQuery(dbParams);
        }

        /// <summary>
        /// Gets a record from DatabaseTask table
        /// </summary>
        /// <param name="customFieldId">Database id of the DatabaseTask</param>
        /// <returns>DatabaseTask Object</returns>
        public DatabaseTask Get(int customFieldId)
        {
            // The argument is sent as @databaseId to this procedure, and the columns are then read
            // by literal names such as "Id" and "DatabaseId".
            const string SP_NAME = "spGetDatabaseById";
            DatabaseTask obj = null;

            DbParameter[] dbParams = this.InitGetDbParams(SP_NAME);
            dbParams[0] = this.GetDbParam("@databaseId", DbType.Int32, customFieldId);

            IDataReader dr = this.ExecuteReader(dbParams);

            // Every row is read, but only the first fills obj. Later rows are consumed and
            // dropped.
            while (dr.Read())
            {
                if (obj == null)
                {
                    obj = new DatabaseTask(
                        this.GetInteger(dr["Id"]),
                        this.GetInteger(dr["DatabaseId"]),
                        this.GetDateTime(dr["CreatedOn"]),
                        this.GetString(dr["CreatedBy"]),
                        this.GetDateTime(dr["UpdatedOn"]),
                        this.GetString(dr["UpdatedBy"]),
                        this.GetInteger(dr["StatusId"])
                        );
                }
            }

            // No rows: the reader is closed and null is returned.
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
        /// Gets Datatabase Task Collection
        /// </summary>
        /// <returns>DatatabaseTask Collection</returns>
        public EntityCollection<DatabaseTask> List(DatabaseTask creteria)
        {
            const string SP_NAME = "spGetDatabaseTask";
            EntityCollection<DatabaseTask> collection = new EntityCollection<DatabaseTask>();

            // List builds its array with InitGetDbParams, like Get, and fills only slot 0 with the
            // DbId taken from the criteria.
            DbParameter[] dbParams = this.InitGetDbParams(SP_NAME);
            dbParams[0] = this.GetDbParam("@datatbaseId", DbType.Int32, creteria.DbId);

            IDataReader dr = this.ExecuteReader(dbParams);

            // One DatabaseTask per row, with the same column mapping that Get uses.
            while (dr.Read())
            {
                DatabaseTask customfield = new DatabaseTask(
                        this.GetInteger(dr["Id"]),
                        this.GetInteger(dr["DatabaseId"]),
                        this.GetDateTime(dr["CreatedOn"]),
                        this.GetString(dr["CreatedBy"]),
                        this.GetDateTime(dr["UpdatedOn"]),
                        this.GetString(dr["UpdatedBy"]),
                        this.GetInteger(dr["StatusId"])
                        );

                collection.Add(customfield);
            }

            // Closed and disposed after the loop. An empty result returns an empty collection.
            dr.Close();
            dr.Dispose();

            return collection;
        }
    }
}
