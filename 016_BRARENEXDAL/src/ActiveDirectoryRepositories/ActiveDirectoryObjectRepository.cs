using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.Utilities;
using BRARENEX.DAL.Entities;

namespace ActiveDirectoryRepositories
{
	/// <summary>
    /// Repository for ActiveDirectoryObjects.
    /// </summary>
    internal class ActiveDirectoryObjectRepository : RepositoryBase, IRepository<ActiveDirectoryObject>
    {
        public ActiveDirectoryObjectRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

		#region Methods
		/// <summary>
		/// Save a ActiveDirectoryObject entity in database.
		/// </summary>
        /// <param name="entity">ActiveDirectoryObject entity that need to be saved.</param>  
        /// <returns>Returns the primary key of the entity.</returns>  
        public int AddOrUpdate(ActiveDirectoryObject entity)
        {
            int intResult = -1;
            SqlDataAccess client = new SqlDataAccess("SP_UpdateActiveDirectoryObject", CommandType.StoredProcedure);
            client.AddInputParameter("@ActiveDirectoryObjectId", entity.ActiveDirectoryObjectId);
            client.AddInputParameter("@CompanyId", entity.CompanyId);
            client.AddInputParameter("@DistinguishedName", entity.DistinguishedName);
            client.AddInputParameter("@ParentId", entity.ParentId);
            client.AddInputParameter("@ObjectType", entity.ObjectType);
            // IsDeleted and LastUpdated are written from the entity as given; this method does not
            // set either one.
            client.AddInputParameter("@IsDeleted", entity.IsDeleted);
            client.AddInputParameter("@LastUpdated", entity.LastUpdated);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            client.AddInputParameter("@Identity", null, DbType.Int32, null, ParameterDirection.Output);
            client.ExecuteNonQuery();
            // The key comes from the @Identity output, not from the id passed in, so callers
            // should use the returned value after an insert.
            intResult = Int32.Parse(client.GetOutputParameter("@Identity").ToString());
            // The procedure's response text is read and then dropped, so the caller only sees the
            // returned key.
            string output = client.GetOutputParameter("@Response").ToString();
            return intResult;
        }

		/// <summary>
		/// Delete the record(s) from database related to ActiveDirectoryObject entity.
		/// </summary>
        /// <param name="id">Id of the ActiveDirectoryObject whose record(s) needs to be deleted from database.</param>  
        public void Delete(int id, int deletedBy)
        {
            SqlDataAccess client = new SqlDataAccess("SP_DeleteActiveDirectoryObject", CommandType.StoredProcedure);
            client.AddInputParameter("@ActiveDirectoryObjectId", id);
            client.AddInputParameter("@DeletedBy", deletedBy);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            // The rows returned by the delete call are not used; only the output parameter is read
            // afterwards.
            client.ExecuteDataSet();
            string output = client.GetOutputParameter("@Response").ToString();
        }

		/// <summary>
		/// Get the record from database.
		/// </summary>
        /// <param name="id">Id of the ActiveDirectoryObject whose record needs to be read from database.</param>  
        /// <returns>Returns the ActiveDirectoryObject entity.</returns>  
        public ActiveDirectoryObject Get(int id)
        {
            SqlDataAccess client = new SqlDataAccess("SP_GetActiveDirectoryObject", true);
            client.AddInputParameter("@ActiveDirectoryObjectId", id);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            ActiveDirectoryObject entity = null;
            // A missing record gives null. If more rows match, all but the first are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                entity = new ActiveDirectoryObject();
                LoadObject(entity, ds.Tables[0].Rows[0]);
            }
            return entity;
        }

		/// <summary>
		/// List the records from database.
		/// </summary>
        /// <param name="criteria">ActiveDirectoryObject that contains the criteria for the query.</param>  
        /// <returns>Returns the collection of ActiveDirectoryObject entity.</returns>  
        public EntityCollection<ActiveDirectoryObject> List(ActiveDirectoryObject criteria)
        {
            // This reuses the procedure that Get calls, passing every field as a filter, so
            // default values in the criteria object are sent too.
            SqlDataAccess client = new SqlDataAccess("SP_GetActiveDirectoryObject", true);
            client.AddInputParameter("@ActiveDirectoryObjectId", criteria.ActiveDirectoryObjectId);
            client.AddInputParameter("@CompanyId", criteria.CompanyId);
            client.AddInputParameter("@DistinguishedName", criteria.DistinguishedName);
            client.AddInputParameter("@ParentId", criteria.ParentId);
            client.AddInputParameter("@ObjectType", criteria.ObjectType);
            client.AddInputParameter("@IsDeleted", criteria.IsDeleted);
            client.AddInputParameter("@LastUpdated", criteria.LastUpdated);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            EntityCollection<ActiveDirectoryObject> ActiveDirectoryObjects = new EntityCollection<ActiveDirectoryObject>();
            // When nothing matches, the result is an empty collection, not null.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ActiveDirectoryObject entity = new ActiveDirectoryObject();
                LoadObject(entity, row);
                ActiveDirectoryObjects.Add(entity);
            }
            return ActiveDirectoryObjects;
        }        
		#endregion
	}
}
