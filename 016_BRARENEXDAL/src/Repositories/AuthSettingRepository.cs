using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.Utilities;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
	/// <summary>
    /// Repository for AuthSettings.
    /// </summary>
    public class AuthSettingRepository : RepositoryBase, IRepository<AuthSetting>
    {
        public AuthSettingRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

		#region Methods
		/// <summary>
		/// Save a AuthSetting entity in database.
		/// </summary>
        /// <param name="obj">AuthSetting entity that need to be saved.</param>  
        /// <returns>Returns the primary key of the entity.</returns>  
        public int AddOrUpdate(AuthSetting obj)
        {
            int intResult = -1;
            SqlDataAccess client = new SqlDataAccess("SP_UpdateAuthSetting", CommandType.StoredProcedure);
            client.AddInputParameter("@AuthSettingId", obj.AuthSettingId);
            client.AddInputParameter("@CompanyId", obj.CompanyId);
            client.AddInputParameter("@CompanyAddDomain", obj.CompanyAddDomain);
            // RememberMeDays is passed through without a range check in this method.
            client.AddInputParameter("@RememberMeDays", obj.RememberMeDays);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            client.AddInputParameter("@Identity", null, DbType.Int32, null, ParameterDirection.Output);
            client.ExecuteNonQuery();
            // The procedure has to set @Identity; a null value makes the parse throw an exception.
            intResult = Int32.Parse(client.GetOutputParameter("@Identity").ToString());
            // The response text is read but not handed back to the caller.
            string output = client.GetOutputParameter("@Response").ToString();
            return intResult;
        }

		/// <summary>
		/// Delete the record(s) from database related to AuthSetting entity.
		/// </summary>
        /// <param name="id">Id of the AuthSetting whose record(s) needs to be deleted from database.</param>  
        public void Delete(int id, int deletedBy)
        {
            SqlDataAccess client = new SqlDataAccess("SP_DeleteAuthSetting", CommandType.StoredProcedure);
            client.AddInputParameter("@AuthSettingId", id);
            client.AddInputParameter("@DeletedBy", deletedBy);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            // The deleting user goes to the procedure, and the result of the call is ignored.
            client.ExecuteDataSet();
            string output = client.GetOutputParameter("@Response").ToString();
        }

		/// <summary>
		/// Get the record from database.
		/// </summary>
        /// <param name="id">Id of the AuthSetting whose record needs to be read from database.</param>  
        /// <returns>Returns the AuthSetting entity.</returns>  
        public AuthSetting Get(int id)
        {
            SqlDataAccess client = new SqlDataAccess("SP_GetAuthSetting", true);
            client.AddInputParameter("@AuthSettingId", id);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            AuthSetting entity = null;
            // Returns null when no setting matches the id.
            if (ds.Tables[0].Rows.Count > 0)
            {
                entity = new AuthSetting();
                LoadObject(entity, ds.Tables[0].Rows[0]);
            }
            return entity;
        }

		/// <summary>
		/// List the records from database.
		/// </summary>
        /// <param name="creteria">AuthSetting that contains the criteria for the query.</param>  
        /// <returns>Returns the collection of AuthSetting entity.</returns>  
        public EntityCollection<AuthSetting> List(AuthSetting creteria)
        {
            SqlDataAccess client = new SqlDataAccess("SP_GetAuthSetting", true);
            client.AddInputParameter("@AuthSettingId", creteria.AuthSettingId);
            client.AddInputParameter("@CompanyId", creteria.CompanyId);
            client.AddInputParameter("@CompanyAddDomain", creteria.CompanyAddDomain);
            // Every field in the criteria is sent as a filter, including ones left at their
            // defaults.
            client.AddInputParameter("@RememberMeDays", creteria.RememberMeDays);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            EntityCollection<AuthSetting> AuthSettings = new EntityCollection<AuthSetting>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                AuthSetting entity = new AuthSetting();
                LoadObject(entity, row);
                AuthSettings.Add(entity);
            }
            return AuthSettings;
        }        
		#endregion
	}
}
