/*
 * Saves and loads file resource records through stored procedures, and reconciles their component
 * rows through CResourceResourceComponentRepository in the same way as CResourceRepository.
 * AddOrUpdate handles components first and runs the main insert or update last, returning 1 or 0
 * from that final command alone. Get returns one record and is called by CResourceRepository.Get
 * to fill Resource from FileResourceId. List filters by ID, IDM and MIME type, plus optional OR or
 * AND filter pairs. Both reads map rows with FillCResourceResource.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using System.Data;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Repositories;
using System.Linq;

namespace ResourceLinks
{
	/// <summary>
	/// This object represents the properties and methods of a CResourceResourceRepository.
	/// </summary>
	internal class CResourceResourceRepository:RepositoryBase,IRepository<CResourceResource>
	{
	    /// <summary>
	    /// The class is internal, so it is reachable only from within its own assembly, as
	    /// CResourceRepository.Get does.
	    /// </summary>
	    public CResourceResourceRepository(IDatabaseContext dbContext)
	        : base(dbContext)
	    {
	    }

        /// <summary>
        /// Returns 1 if the final insert or update affects a row and 0 otherwise. Component deletes
        /// and saves run before it and do not change the return value unless they throw.
        /// </summary>
        public int AddOrUpdate(CResourceResource obj)
        {
            int returnResult = 0;

            DbCommand cmd;
            // A positive ID selects the update procedure; 0 or less selects insert.
            if (obj.ID > 0)
            {
                cmd = dbManager.GetStoredProcCommand("hcp_updateCResourceResource");
                // UpdatedBy.Value is needed here and again in the null-components branch, so it
                // must be set for any update.
                dbManager.AddInParameter(cmd, "@updatedBy", DbType.Int32, obj.UpdatedBy.Value);
            }
            else
            {
                cmd = dbManager.GetStoredProcCommand("hcp_insertCResourceResource");
                dbManager.AddInParameter(cmd, "@insertedBy", DbType.Int32, obj.CreatedBy.Value);
            }

            // @id is sent on both paths, so an insert carries the entity's non-positive ID.
            dbManager.AddInParameter(cmd, "@id", DbType.Int32, obj.ID);
            dbManager.AddInParameter(cmd, "@idm", DbType.Int32, obj.IDM);
            dbManager.AddInParameter(cmd, "@name", DbType.String, obj.Name);
            dbManager.AddInParameter(cmd, "@path", DbType.String, obj.Path);
            dbManager.AddInParameter(cmd, "@type", DbType.String, obj.Type);
            dbManager.AddInParameter(cmd, "@size", DbType.Int32, obj.Size);
            dbManager.AddInParameter(cmd, "@extension", DbType.String, obj.Extension);
            dbManager.AddInParameter(cmd, "@mimeType", DbType.String, obj.MimeType);



            // A non-null ResourceComponents list, even an empty one, triggers reconciliation and
            // saving. A null list on an existing record goes to the else branch; a null list on a
            // new record does nothing.
            if (obj.ResourceComponents != null)
            {
                var cResourceResourceComponentRepository = new CResourceResourceComponentRepository(DbContext);

                //Delete old RecordComponent
                if (obj.ID > 0)
                {
                    // Components are looked up by ResourceId equal to this record's ID. That is
                    // the same key CResourceRepository uses for its own components.
                    var oldResourceComponent = cResourceResourceComponentRepository.List(new CResourceResourceComponent() { ResourceId = obj.ID });
                    if (oldResourceComponent != null && oldResourceComponent.Any())
                    {
                        //remove the deleted components
                        if (oldResourceComponent.Count() > 0 && oldResourceComponent != null)
                        {
                            // The loop item is not used and there is no break, so the uds build
                            // and the delete call repeat once for each existing component with the
                            // same arguments.
                            foreach (var item in oldResourceComponent)
                            {
                                string uds = string.Empty;
                                // cmd and uds are passed by ref, so the helper can change the main
                                // command as well as produce the string.
                                this.RemoveResourceWhereClause(ref cmd, obj.ResourceComponents, ref uds);
                                if (!string.IsNullOrEmpty(uds))
                                {
                                    DbCommand cmdProc = this.dbManager.GetStoredProcCommand("hcp_deleteCResourceResourceComponentOnParams");
                                    this.dbManager.AddInParameter(cmdProc, "@resourceId", DbType.Int32, obj.ID);
                                    this.dbManager.AddInParameter(cmdProc, "@guids", DbType.String, uds);
                                    // The bulk delete procedure gets this record's ID and the
                                    // built string as @guids.
                                    this.dbManager.ExecuteNonQuery(cmdProc);
                                }
                            }
                        }
                    }
                }

                // Every supplied component is re-pointed at this record's ID and then inserted or
                // updated according to its own ID.
                foreach (var item in obj.ResourceComponents)
                {

                    item.ResourceId = obj.ID;
                    cResourceResourceComponentRepository.AddOrUpdate(item);
                }
            }
            else if (obj.ID > 0 && obj.ResourceComponents == null)
            {
                // Reached only for an existing record with a null component list.
                var cResourceResourceComponentRepository = new CResourceResourceComponentRepository(DbContext);

                var oldResourceComponent = cResourceResourceComponentRepository.List(new CResourceResourceComponent() { ResourceId = obj.ID });
                if (oldResourceComponent != null && oldResourceComponent.Any())
                {
                    //remove the deleted components
                    if (oldResourceComponent.Count() > 0 && oldResourceComponent != null)
                    {
                        foreach (var item in oldResourceComponent)
                        {
                            if (item.ResourceId == obj.ID)
                            {
                                // Each listed component whose ResourceId matches is passed to the
                                // component repository's Delete, with UpdatedBy as the second
                                // argument.
                                cResourceResourceComponentRepository.Delete(item.ID, obj.UpdatedBy.Value);
                            }

                        }
                    }
                }
            }




            // The main command runs last, after all component work.
            int result = dbManager.ExecuteNonQuery(cmd);
            if (result > 0)
            {
                returnResult = 1;
            }


            return returnResult;
        }
		

		public void Delete(int id,int deletedBy)
		{
		}



		/// <summary>
		/// Returns null when no row matches e. With several rows, the last one is kept. An e of 0,
		/// as from an unset FileResourceId, simply looks up ID 0.
		/// </summary>
		public CResourceResource Get(int e)
		{
            CResourceResource resourceResource = null;

            DbCommand cmd = dbManager.GetStoredProcCommand("hcp_getCResourceResource");
            dbManager.AddInParameter(cmd, "@id", DbType.Int32, e);

            // The reader is disposed when the block ends, before the result is returned.
            using (DbDataReader dr = dbManager.ExecuteReader(cmd))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        resourceResource = FillCResourceResource(dr);
                    }
                }
            }

            return resourceResource;
		}


        /// <summary>
        /// Lists the specified creteria.
        /// </summary>
        /// <param name="creteria">The creteria.</param>
        /// <returns></returns>
        public EntityCollection<CResourceResource> List(CResourceResource creteria)
        {
            // Returns null when no rows match. An ID or IDM of 0 and an empty MIME type are sent
            // as DBNull, the same as a null criteria object.
            EntityCollection<CResourceResource> resultEntityCollection = null;

            DbCommand cmd = this.dbManager.GetStoredProcCommand("hcp_listCResourceResource");
            dbManager.AddInParameter(cmd, "@id", DbType.Int32, (creteria != null && creteria.ID != 0) ? creteria.ID : (object)DBNull.Value);
            dbManager.AddInParameter(cmd, "@idm", DbType.Int32, (creteria != null && creteria.IDM != 0) ? creteria.IDM : (object)DBNull.Value);
            dbManager.AddInParameter(cmd, "@mimeType", DbType.String, (creteria != null && !string.IsNullOrEmpty(creteria.MimeType)) ? creteria.MimeType : (object)DBNull.Value);



            //input the keywords
            if (creteria != null && creteria.OrFilters != null && creteria.OrFilters.Any())
            {
                // OrFilters take precedence; AndFilters are used only when OrFilters is null or
                // empty.
                ApplyWhereCondition(creteria.OrFilters, ref cmd, "QryOrCondPair");
            }
            else if (creteria != null && creteria.AndFilters != null && creteria.AndFilters.Any())
            {
                ApplyWhereCondition(creteria.AndFilters, ref cmd, "QryAndCondPair");
            }

            using (DbDataReader dr = dbManager.ExecuteReader(cmd))
            {
                if (dr.HasRows)
                {
                    // The collection exists only when at least one row was returned.
                    resultEntityCollection = new EntityCollection<CResourceResource>();
                    while (dr.Read())
                    {
                        CResourceResource obj = FillCResourceResource(dr);
                        resultEntityCollection.Add(obj);
                    }
                }
            }
            return resultEntityCollection;
        }
		


		/// <summary>
		/// Copies one row into a new entity. DBNull columns keep their defaults. Every named column
		/// must be present, and id, idm and size must be 32-bit integers for the (int) casts to
		/// work.
		/// </summary>
		private CResourceResource FillCResourceResource(DbDataReader dr)
		{
            var cResourceResource = new CResourceResource();
            if (!Convert.IsDBNull(dr["id"]))
            {
                cResourceResource.ID = (int)dr["id"];
            }
            if (!Convert.IsDBNull(dr["idm"]))
            {
                cResourceResource.IDM = (int)dr["idm"];
            }
            if (!Convert.IsDBNull(dr["name"]))
            {
                cResourceResource.Name = (string)dr["name"];
            }
            if (!Convert.IsDBNull(dr["path"]))
            {
                cResourceResource.Path = (string)dr["path"];
            }
            if (!Convert.IsDBNull(dr["type"]))
            {
                cResourceResource.Type = (string)dr["type"];
            }
            if (!Convert.IsDBNull(dr["size"]))
            {
                cResourceResource.Size = (int)dr["size"];
            }
            if (!Convert.IsDBNull(dr["extension"]))
            {
                cResourceResource.Extension = (string)dr["extension"];
            }
            if (!Convert.IsDBNull(dr["mimeType"]))
            {
                cResourceResource.MimeType = (string)dr["mimeType"];
            }
            if (!Convert.IsDBNull(dr["createdDate"]))
            {
                cResourceResource.CreatedDate = (DateTime)dr["createdDate"];
            }
            if (!Convert.IsDBNull(dr["createdBy"]))
            {
                cResourceResource.CreatedBy = (int)dr["createdBy"];
            }
            if (!Convert.IsDBNull(dr["updatedDate"]))
            {
                cResourceResource.UpdatedDate = (DateTime)dr["updatedDate"];
            }
            if (!Convert.IsDBNull(dr["updatedBy"]))
            {
                cResourceResource.UpdatedBy = (int)dr["updatedBy"];
            }
            return cResourceResource;
		}
	}



}
