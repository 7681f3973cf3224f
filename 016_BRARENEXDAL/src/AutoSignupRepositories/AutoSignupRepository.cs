/*
 * Stores and reads AutoSignup records through stored procedures called via SqlDataAccess.
 * AddOrUpdate sends the entity's fields to an update procedure and returns the key that the
 * procedure reports back. Delete passes an id and the deleting user to a delete procedure. Get and
 * List call the same read procedure and turn result rows into entities with LoadObject from
 * RepositoryBase. Each method builds its own client, and no method keeps state in this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.Utilities;
using BRARENEX.DAL.Entities;

namespace AutoSignupRepositories
{
	/// <summary>
    /// Repository for AutoSignups.
    /// </summary>
    internal class AutoSignupRepository : RepositoryBase, IRepository<AutoSignup>
    {
        public AutoSignupRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

		#region Methods
		/// <summary>
		/// Save a AutoSignup entity in database.
		/// </summary>
        /// <param name="entity">AutoSignup entity that need to be saved.</param>  
        /// <returns>Returns the primary key of the entity.</returns>  
        public int AddOrUpdate(AutoSignup entity)
        {
            int intResult = -1;
            SqlDataAccess client = new SqlDataAccess("SP_UpdateAutoSignup", CommandType.StoredProcedure);
            client.AddInputParameter("@AutoSignupId", entity.AutoSignupId);
            client.AddInputParameter("@CompanyId", entity.CompanyId);
            client.AddInputParameter("@UserId", entity.UserId);
            client.AddInputParameter("@UserRoleId", entity.UserRoleId);
            client.AddInputParameter("@PlanId", entity.PlanId);
            client.AddInputParameter("@DigitalWalletType", entity.DigitalWalletType);
            client.AddInputParameter("@DigitalWalletId", entity.DigitalWalletId);
            client.AddInputParameter("@DigitalWalletEmailAddress", entity.DigitalWalletEmailAddress);
            client.AddInputParameter("@DigitalWalletPassword", entity.DigitalWalletPassword);
            // Both output parameters are registered before execution so that the procedure can
            // fill them; they are read back only after ExecuteNonQuery returns.
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            client.AddInputParameter("@Identity", null, DbType.Int32, null, ParameterDirection.Output);
            client.ExecuteNonQuery();
            // The returned key is parsed from the text of @Identity. If that text is not an
            // integer, Int32.Parse throws a FormatException, so the caller gets an exception
            // rather than -1.
            intResult = Int32.Parse(client.GetOutputParameter("@Identity").ToString());
            string output = client.GetOutputParameter("@Response").ToString();
            return intResult;
        }

		/// <summary>
		/// Delete the record(s) from database related to AutoSignup entity.
		/// </summary>
        /// <param name="id">Id of the AutoSignup whose record(s) needs to be deleted from database.</param>  
        public void Delete(int id, int deletedBy)
        {
            SqlDataAccess client = new SqlDataAccess("SP_DeleteAutoSignup", CommandType.StoredProcedure);
            client.AddInputParameter("@AutoSignupId", id);
            client.AddInputParameter("@DeletedBy", deletedBy);
            // Like the other methods, Delete registers @Response as an output and reads it after
            // the call.
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            client.ExecuteDataSet();
            string output = client.GetOutputParameter("@Response").ToString();
        }

		/// <summary>
		/// Get the record from database.
		/// </summary>
        /// <param name="id">Id of the AutoSignup whose record needs to be read from database.</param>  
        /// <returns>Returns the AutoSignup entity.</returns>  
        public AutoSignup Get(int id)
        {
            SqlDataAccess client = new SqlDataAccess("SP_GetAutoSignup", true);
            // Get and List call the same procedure. Get passes only the id and @Response, while
            // List passes every criteria field.
            client.AddInputParameter("@AutoSignupId", id);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            AutoSignup entity = null;
            // The first table of the data set must exist. If it has no rows, Get returns null, so
            // callers must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                entity = new AutoSignup();
                // Only the first row is loaded; any further rows are ignored.
                LoadObject(entity, ds.Tables[0].Rows[0]);
            }
            return entity;
        }

		/// <summary>
		/// List the records from database.
		/// </summary>
        /// <param name="criteria">AutoSignup that contains the criteria for the query.</param>  
        /// <returns>Returns the collection of AutoSignup entity.</returns>  
        public EntityCollection<AutoSignup> List(AutoSignup criteria)
        {
            SqlDataAccess client = new SqlDataAccess("SP_GetAutoSignup", true);
            client.AddInputParameter("@AutoSignupId", criteria.AutoSignupId);
            client.AddInputParameter("@CompanyId", criteria.CompanyId);
            client.AddInputParameter("@UserId", criteria.UserId);
            // List also sends CompanyUserId as a criterion, which AddOrUpdate never sends.
            client.AddInputParameter("@CompanyUserId", criteria.CompanyUserId);
            client.AddInputParameter("@UserRoleId", criteria.UserRoleId);
            client.AddInputParameter("@PlanId", criteria.PlanId);
            client.AddInputParameter("@DigitalWalletType", criteria.DigitalWalletType);
            client.AddInputParameter("@DigitalWalletId", criteria.DigitalWalletId);
            client.AddInputParameter("@DigitalWalletEmailAddress", criteria.DigitalWalletEmailAddress);
            client.AddInputParameter("@DigitalWalletPassword", criteria.DigitalWalletPassword);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            EntityCollection<AutoSignup> AutoSignups = new EntityCollection<AutoSignup>();
            // An empty first table yields an empty collection rather than null. Entities are added
            // in the order the procedure returns the rows.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                AutoSignup entity = new AutoSignup();
                LoadObject(entity, row);
                AutoSignups.Add(entity);
            }
            return AutoSignups;
        }        
		#endregion
	}
}
