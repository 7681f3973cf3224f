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
    /// Repository for CreditCardTypes.
    /// </summary>
    public class CreditCardTypeRepository : RepositoryBase, IRepository<CreditCardTypes>
    {
        public CreditCardTypeRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

		#region Methods
		/// <summary>
		/// Save a CreditCardTypes entity in database.
		/// </summary>
        /// <param name="obj">CreditCardTypes entity that need to be saved.</param>  
        /// <returns>Returns the primary key of the entity.</returns>  
        public int AddOrUpdate(CreditCardTypes obj)
        {
            int intResult = -1;
            SqlDataAccess client = new SqlDataAccess("SP_UpdateCreditCardTypes", CommandType.StoredProcedure);
            client.AddInputParameter("@CreditCardTypeId", obj.CreditCardTypeId);
            client.AddInputParameter("@CompanyId", obj.CompanyId);
            client.AddInputParameter("@CreditCardType", obj.CreditCardType);
            // The IsDeleted flag is saved from the object as given, so a soft delete can also be
            // made through this path.
            client.AddInputParameter("@IsDeleted", obj.IsDeleted);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            client.AddInputParameter("@Identity", null, DbType.Int32, null, ParameterDirection.Output);
            client.ExecuteNonQuery();
            // A null or non-numeric @Identity makes Int32.Parse throw, so the save may have
            // happened in the database even though the caller gets an exception.
            intResult = Int32.Parse(client.GetOutputParameter("@Identity").ToString());
            // The response message is read but not returned.
            string output = client.GetOutputParameter("@Response").ToString();
            return intResult;
        }

		/// <summary>
		/// Delete the record(s) from database related to CreditCardTypes entity.
		/// </summary>
        /// <param name="id">Id of the CreditCardTypes whose record(s) needs to be deleted from database.</param>  
        public void Delete(int id, int deletedBy)
        {
            SqlDataAccess client = new SqlDataAccess("SP_DeleteCreditCardTypes", CommandType.StoredProcedure);
            client.AddInputParameter("@CreditCardTypeId", id);
            client.AddInputParameter("@DeletedBy", deletedBy);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            // The delete goes through ExecuteDataSet, and its result set is ignored.
            client.ExecuteDataSet();
            string output = client.GetOutputParameter("@Response").ToString();
        }

		/// <summary>
		/// Get the record from database.
		/// </summary>
        /// <param name="id">Id of the CreditCardTypes whose record needs to be read from database.</param>  
        /// <returns>Returns the CreditCardTypes entity.</returns>  
        public CreditCardTypes Get(int id)
        {
            SqlDataAccess client = new SqlDataAccess("SP_GetCreditCardTypes", true);
            client.AddInputParameter("@CreditCardTypeId", id);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            CreditCardTypes entity = null;
            // Returns null when no row is found.
            if (ds.Tables[0].Rows.Count > 0)
            {
                entity = new CreditCardTypes();
                LoadObject(entity, ds.Tables[0].Rows[0]);
            }
            return entity;
        }

		/// <summary>
		/// List the records from database.
		/// </summary>
        /// <param name="creteria">CreditCardTypes that contains the criteria for the query.</param>  
        /// <returns>Returns the collection of CreditCardTypes entity.</returns>  
        public EntityCollection<CreditCardTypes> List(CreditCardTypes creteria)
        {
            SqlDataAccess client = new SqlDataAccess("SP_GetCreditCardTypes", true);
            client.AddInputParameter("@CreditCardTypeId", creteria.CreditCardTypeId);
            client.AddInputParameter("@CompanyId", creteria.CompanyId);
            client.AddInputParameter("@CreditCardType", creteria.CreditCardType);
            // Because IsDeleted is a filter, whether deleted types are listed depends on the value
            // held by the criteria object.
            client.AddInputParameter("@IsDeleted", creteria.IsDeleted);
            client.AddInputParameter("@Response", null, DbType.String, null, ParameterDirection.Output);
            DataSet ds = client.ExecuteDataSet();
            EntityCollection<CreditCardTypes> CreditCardTypess = new EntityCollection<CreditCardTypes>();
            // Rows are mapped in the order the procedure returns them.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                CreditCardTypes entity = new CreditCardTypes();
                LoadObject(entity, row);
                CreditCardTypess.Add(entity);
            }
            return CreditCardTypess;
        }        
		#endregion
	}
}
