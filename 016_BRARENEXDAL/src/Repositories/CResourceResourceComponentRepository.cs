/*
 * Stores the property/value component rows that belong to a resource, matched by ResourceId.
 * AddOrUpdate inserts or updates one row and is called once per component by the resource
 * repositories. List filters by ID, parent ID and resource ID, plus optional OR or AND filter
 * pairs, and maps each row with FillCResourceResourceComponent.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using System.Data;
using BRARENEX.DAL.Entities;
using System.Linq;

namespace BRARENEX.DAL.Repositories
{
	/// <summary>
	/// This object represents the properties and methods of a CResourceResourceComponentRepository.
	/// </summary>
	public class CResourceResourceComponentRepository:RepositoryBase,IRepository<CResourceResourceComponent>
	{
	    public CResourceResourceComponentRepository(IDatabaseContext dbContext)
	        : base(dbContext)
	    {
	    }

		/// <summary>
		/// Inserts when ID is 0 or less and updates when it is positive. Returns 1 if a row was
		/// affected and 0 otherwise. Callers set ResourceId before calling.
		/// </summary>
		public int AddOrUpdate(CResourceResourceComponent obj)
		{
            int returnResult = 0;
            DbCommand cmd;
            if (obj.ID > 0)
            {
                cmd = dbManager.GetStoredProcCommand("hcp_updateCResourceResourceComponent");
                // UpdatedBy must hold a value for an update, and CreatedBy for an insert, because
                // both are read through .Value.
                dbManager.AddInParameter(cmd , "@updatedBy" , DbType.Int32 , obj.UpdatedBy.Value);
            }
            else
            {
                cmd = dbManager.GetStoredProcCommand("hcp_insertCResourceResourceComponent");
                dbManager.AddInParameter(cmd , "@insertedBy" , DbType.Int32 , obj.CreatedBy.Value);
            }

            // The caller-supplied ResourceId is sent as is; this method does not check it against
            // any resource.
            dbManager.AddInParameter(cmd , "@id" , DbType.Int32 , obj.ID);
            dbManager.AddInParameter(cmd , "@resourceId" , DbType.Int32 , obj.ResourceId);
            dbManager.AddInParameter(cmd , "@property" , DbType.String , obj.Property);
            dbManager.AddInParameter(cmd , "@value" , DbType.String , obj.Value);
            dbManager.AddInParameter(cmd , "@hidePropertyNameValueFromNativeMobileUI" , DbType.Boolean , obj.HidePropertyNameValueFromNativeMobileUI);
            dbManager.AddInParameter(cmd , "@hidePropertyValueFromNativeMobileUI" , DbType.Boolean , obj.HidePropertyValueFromNativeMobileUI);

            // The affected-row count is turned into the 1/0 result below; a count of 0 or -1 both
            // give 0.
            int result = dbManager.ExecuteNonQuery(cmd);
            bool success = result > 0 ? true : false;
            if (success)
            {
                returnResult = 1;
            }
            return returnResult;
		}


		public void Delete(int id,int deletedBy)
		{
		}



		public CResourceResourceComponent Get(int userId)
		{
            return null;
		}

         
        /// <summary>
        /// Lists the specified creteria.
        /// </summary>
        /// <param name="creteria">The creteria.</param>
        /// <returns></returns>
        public EntityCollection<CResourceResourceComponent> List(CResourceResourceComponent creteria)
        {
            // Returns null rather than an empty collection when nothing matches. The resource
            // repositories rely on this and check for null before Any().
            EntityCollection<CResourceResourceComponent> resultEntityCollection = null;

            DbCommand cmd = this.dbManager.GetStoredProcCommand("hcp_listCResourceResourceComponent");


            dbManager.AddInParameter(cmd, "@id", DbType.Int32, (creteria != null && creteria.ID !=0 ) ? creteria.ID : (object)DBNull.Value);
            // ParentID is used only as a filter here. It is not sent by AddOrUpdate and not read
            // back by the row mapper.
            dbManager.AddInParameter(cmd, "@parentId", DbType.Int32, (creteria != null && creteria.ParentID != 0) ? creteria.ParentID : (object)DBNull.Value);
            dbManager.AddInParameter(cmd, "@resourceId", DbType.Int32, (creteria != null && creteria.ResourceId != 0) ? creteria.ResourceId : (object)DBNull.Value);


            //input the keywords
            if (creteria != null && creteria.OrFilters != null && creteria.OrFilters.Any())
            {
                // When OrFilters is non-empty, AndFilters are ignored.
                ApplyWhereCondition(creteria.OrFilters, ref cmd, "QryOrCondPair");
            }
            else if (creteria != null && creteria.AndFilters != null && creteria.AndFilters.Any())
            {
                ApplyWhereCondition(creteria.AndFilters, ref cmd, "QryAndCondPair");
            }

            // The reader is disposed after all rows are copied into the collection.
            using (DbDataReader dr = dbManager.ExecuteReader(cmd))
            {
                if (dr.HasRows)
                {
                    resultEntityCollection = new EntityCollection<CResourceResourceComponent>();
                    while (dr.Read())
                    {
                        CResourceResourceComponent obj = FillCResourceResourceComponent(dr);
                        resultEntityCollection.Add(obj);
                    }
                }
            }
            return resultEntityCollection;
        }



		/// <summary>
		/// Maps one row into a component entity. DBNull columns keep their defaults. The two hide
		/// flags must come back as bit/boolean columns for the (bool) casts to succeed.
		/// </summary>
		private CResourceResourceComponent FillCResourceResourceComponent(DbDataReader dr)
		{
            var cResourceResourceComponent = new CResourceResourceComponent();
            if (!Convert.IsDBNull(dr["id"]))
            {
                cResourceResourceComponent.ID = (int)dr["id"];
            }
            if (!Convert.IsDBNull(dr["resourceId"]))
            {
                cResourceResourceComponent.ResourceId = (int)dr["resourceId"];
            }
            if (!Convert.IsDBNull(dr["property"]))
            {
                cResourceResourceComponent.Property = (string)dr["property"];
            }
            if (!Convert.IsDBNull(dr["value"]))
            {
                cResourceResourceComponent.Value = (string)dr["value"];
            }
            if (!Convert.IsDBNull(dr["hidePropertyNameValueFromNativeMobileUI"]))
            {
                cResourceResourceComponent.HidePropertyNameValueFromNativeMobileUI = (bool)dr["hidePropertyNameValueFromNativeMobileUI"];
            }
            if (!Convert.IsDBNull(dr["hidePropertyValueFromNativeMobileUI"]))
            {
                cResourceResourceComponent.HidePropertyValueFromNativeMobileUI = (bool)dr["hidePropertyValueFromNativeMobileUI"];
            }
            if (!Convert.IsDBNull(dr["createdDate"]))
            {
                cResourceResourceComponent.CreatedDate = (DateTime)dr["createdDate"];
            }
            if (!Convert.IsDBNull(dr["createdBy"]))
            {
                cResourceResourceComponent.CreatedBy = (int)dr["createdBy"];
            }
            if (!Convert.IsDBNull(dr["updatedDate"]))
            {
                cResourceResourceComponent.UpdatedDate = (DateTime)dr["updatedDate"];
            }
            if (!Convert.IsDBNull(dr["updatedBy"]))
            {
                cResourceResourceComponent.UpdatedBy = (int)dr["updatedBy"];
            }
            return cResourceResourceComponent;
		}

	}
}
