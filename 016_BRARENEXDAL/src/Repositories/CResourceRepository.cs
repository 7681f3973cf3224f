/*
 * Saves and loads CResource entities through stored procedures, and keeps their component rows in
 * step by calling CResourceResourceComponentRepository. AddOrUpdate first handles the components,
 * then runs the main insert or update, so the component writes happen before the resource row
 * changes. Get also loads the linked file record through CResourceResourceRepository using
 * FileResourceId. List applies simple field filters plus either OR or AND filter pairs. Get and
 * List both map rows with FillCResource, so their procedures must return the same, wide set of
 * columns.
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
using ResourceLinks;
namespace BRARENEX.DAL.Repositories
{
	/// <summary>
	/// This object represents the properties and methods of a CResourceRepository.
	/// </summary>
	public class CResourceRepository:RepositoryBase,IRepository<CResource>
	{
	    public CResourceRepository(IDatabaseContext dbContext)
	        : base(dbContext)
	    {
	    }

        /// <summary>
        /// Prepares the main insert or update command but runs it only at the end, after component
        /// work is done. Returns 1 if the main command affects a row and 0 otherwise; the component
        /// writes do not affect the return value unless they throw.
        /// </summary>
        public int AddOrUpdate(CResource obj)
        {
            int returnResult = 0;
            DbCommand cmd;
            // A positive ID selects the update procedure; any other ID selects insert.
            if (obj.ID > 0)
            {
                cmd = dbManager.GetStoredProcCommand("hcp_updateCResource");
                // Here the auditing properties are ModifiedBy and AddedBy, read through .Value, so
                // the matching one must be set for the chosen path.
                dbManager.AddInParameter(cmd, "@updatedBy", DbType.Int32, obj.ModifiedBy.Value);
            }
            else
            {
                cmd = dbManager.GetStoredProcCommand("hcp_insertCResource");
                dbManager.AddInParameter(cmd, "@insertedBy", DbType.Int32, obj.AddedBy.Value);
            }
            // @id goes out on both paths, carrying 0 or less for an insert.
            dbManager.AddInParameter(cmd, "@id", DbType.Int32, obj.ID);
            dbManager.AddInParameter(cmd, "@code", DbType.String, obj.Code);
            dbManager.AddInParameter(cmd, "@label", DbType.String, obj.Label);
            dbManager.AddInParameter(cmd, "@fileResourceId", DbType.Int32, obj.FileResourceId);
            dbManager.AddInParameter(cmd, "@thumbResourceId", DbType.Int32, obj.ThumbResourceId);
            dbManager.AddInParameter(cmd, "@thumbSmallResourceId", DbType.Int32, obj.ThumbSmallResourceId);
            dbManager.AddInParameter(cmd, "@thumbTinyResourceId", DbType.Int32, obj.ThumbTinyResourceId);
            dbManager.AddInParameter(cmd, "@defaultOrder", DbType.Int32, obj.DefaultOrder);
            dbManager.AddInParameter(cmd, "@isActive", DbType.Boolean, obj.IsActive);
            dbManager.AddInParameter(cmd, "@allowGuestAccess", DbType.Boolean, obj.AllowGuestAccess);
            dbManager.AddInParameter(cmd, "@hideResourceTypeFromGuestAccess", DbType.Boolean, obj.HideResourceTypeFromGuestAccess);
            dbManager.AddInParameter(cmd, "@hideResourceTypeFromConsumerAccess", DbType.Boolean, obj.HideResourceTypeFromConsumerAccess);
            dbManager.AddInParameter(cmd, "@securityRole", DbType.Int32, obj.SecurityRole);
     
            
            
            // ResourceComponents decides the component path. A non-null list, even an empty one,
            // means components are reconciled and saved. A null list on an existing resource leads
            // to the else branch below. A null list on a new resource does no component work.
            if (obj.ResourceComponents != null)
            {
                // The component repository is created on the same DbContext, so its commands run
                // against the same context as this one.
                var cResourceResourceComponentRepository = new CResourceResourceComponentRepository(DbContext);

                //Delete old RecordComponent
                if (obj.ID > 0)
                {
                    // Lists the components currently stored for this resource, matched by
                    // ResourceId alone.
                    var oldResourceComponent = cResourceResourceComponentRepository.List(new CResourceResourceComponent() {ResourceId = obj.ID});
                    // List returns null when nothing matches, so the null check comes before
                    // Any().
                    if (oldResourceComponent != null && oldResourceComponent.Any())
                    {
                        //remove the deleted components
                        if (oldResourceComponent.Count() > 0 && oldResourceComponent != null)
                        {
                            // The loop item is unused, so the delete runs on the first pass only.
                            foreach (var item in oldResourceComponent)
                            {
                                // uds starts empty and is filled by RemoveResourceWhereClause;
                                // only a non-empty result triggers the delete procedure.
                                string uds = string.Empty;
                                // Both cmd and uds are passed by ref, so the call can change the
                                // main command as well as the string.
                                this.RemoveResourceWhereClause(ref cmd, obj.ResourceComponents, ref uds);
                                if (!string.IsNullOrEmpty(uds))
                                {
                                    DbCommand cmdProc = this.dbManager.GetStoredProcCommand("hcp_deleteCResourceResourceComponentOnParams");
                                    this.dbManager.AddInParameter(cmdProc, "@resourceId", DbType.Int32, obj.ID);
                                    // The string built above is passed as @guids, together with
                                    // this resource's ID, to the bulk delete procedure.
                                    this.dbManager.AddInParameter(cmdProc, "@guids", DbType.String, uds);
                                    this.dbManager.ExecuteNonQuery(cmdProc);
                                }
                                break;
                            }
                        }
                    }
                }

                // Each supplied component is saved after the delete step. The component repository
                // inserts or updates it according to its own ID.
                foreach (var item in obj.ResourceComponents)
                {
                                
                    // The component is linked to this resource before saving. This overwrites any
                    // ResourceId the caller had set on it.
                    item.ResourceId = obj.ID;
                    cResourceResourceComponentRepository.AddOrUpdate(item);
                }
            } 
            else if( obj.ID > 0 && obj.ResourceComponents==null)
            {
                // This branch runs only for an existing resource whose ResourceComponents is null.
                var cResourceResourceComponentRepository = new CResourceResourceComponentRepository(DbContext);
            
                // Fetches the stored components so each one can be passed to the component
                // repository's Delete.
                var oldResourceComponent = cResourceResourceComponentRepository.List(new CResourceResourceComponent() {ResourceId = obj.ID});
                if (oldResourceComponent != null && oldResourceComponent.Any())
                {
                    //remove the deleted components
                    if (oldResourceComponent.Count() > 0 && oldResourceComponent != null)
                    {
                        foreach (var item in oldResourceComponent)
                        {
                            // The list was already filtered by ResourceId, so this check
                            // re-confirms the match row by row.
                            if (item.ResourceId == obj.ID)
                            {
                                // ModifiedBy is read through .Value here too, so it must be set
                                // even though the delete call receives it only as an argument.
                                cResourceResourceComponentRepository.Delete(item.ID,obj.ModifiedBy.Value);
                            }
                            
                        }
                    }
                }
            }



            // The main insert or update runs last, after all component changes.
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
		/// Returns null when no row is found. Otherwise it also fills Resource from the linked file
		/// record.
		/// </summary>
		public CResource Get(int id)
		{
            CResource result = null;

            DbCommand cmd = dbManager.GetStoredProcCommand("hcp_getCResource");
            dbManager.AddInParameter(cmd, "@id", DbType.Int32, id);

            // The using block closes the reader before the second lookup below runs.
            using (DbDataReader dr = dbManager.ExecuteReader(cmd))
            {
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // If several rows come back, the last one wins.
                    result = FillCResource(dr);
                }
            }
            }

		    if (result != null )
		    {
		        var repo = new CResourceResourceRepository(DbContext);
		        // Loads the file record whose ID is FileResourceId. If that ID is 0 or unmatched,
		        // Resource ends up null.
		        result.Resource = repo.Get(result.FileResourceId);
		    }

            return result;
		}
        /// <summary>
        /// Lists the specified creteria.
        /// </summary>
        /// <param name="creteria">The creteria.</param>
        /// <returns></returns>
        public EntityCollection<CResource> List(CResource creteria)
        {
            EntityCollection<CResource> resultEntityCollection = null;

            DbCommand cmd = dbManager.GetStoredProcCommand("hcp_listCResource");
            // Numbers equal to 0 and empty strings are sent as DBNull, the same as an unset field.
            dbManager.AddInParameter(cmd , "@id" , DbType.Int32 , (creteria != null && creteria.ID != 0) ? creteria.ID : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@code" , DbType.String , (creteria != null && !string.IsNullOrEmpty(creteria.Code)) ? creteria.Code : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@label" , DbType.String , (creteria != null && !string.IsNullOrEmpty(creteria.Label)) ? creteria.Label : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@fileResourceId" , DbType.Int32 , (creteria != null && creteria.FileResourceId != 0) ? creteria.FileResourceId : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@thumbResourceId" , DbType.Int32 , (creteria != null && creteria.ThumbResourceId != 0) ? creteria.ThumbResourceId : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@thumbSmallResourceId" , DbType.Int32 , (creteria != null && creteria.ThumbSmallResourceId != 0) ? creteria.ThumbSmallResourceId : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@thumbTinyResourceId" , DbType.Int32 , (creteria != null && creteria.ThumbTinyResourceId != 0) ? creteria.ThumbTinyResourceId : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@defaultOrder" , DbType.Int32 , (creteria != null && creteria.DefaultOrder != 0) ? creteria.DefaultOrder : (object)DBNull.Value);
            // A false flag is sent as DBNull just like an unset one, so a criteria object cannot
            // ask for rows where this flag is false.
            dbManager.AddInParameter(cmd , "@isActive" , DbType.Boolean , (creteria != null && creteria.IsActive != false) ? creteria.IsActive : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@allowGuestAccess" , DbType.Boolean , (creteria != null && creteria.AllowGuestAccess != false) ? creteria.AllowGuestAccess : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@hideResourceTypeFromGuestAccess" , DbType.Boolean , (creteria != null && creteria.HideResourceTypeFromGuestAccess != false) ? creteria.HideResourceTypeFromGuestAccess : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@hideResourceTypeFromConsumerAccess" , DbType.Boolean , (creteria != null && creteria.HideResourceTypeFromConsumerAccess != false) ? creteria.HideResourceTypeFromConsumerAccess : (object)DBNull.Value);
            dbManager.AddInParameter(cmd , "@securityRole" , DbType.Int32 , (creteria != null && creteria.SecurityRole != 0) ? creteria.SecurityRole : (object)DBNull.Value);
        
            //input the keywords
            if (creteria != null && creteria.OrFilters != null && creteria.OrFilters.Any())
            {
                // OrFilters win when both lists are filled. AndFilters are applied only if
                // OrFilters is null or empty, so the two are never combined.
                ApplyWhereCondition(creteria.OrFilters , ref cmd , "QryOrCondPair");
            }
            else if (creteria != null && creteria.AndFilters != null && creteria.AndFilters.Any())
            {
                ApplyWhereCondition(creteria.AndFilters , ref cmd , "QryAndCondPair");
            }

            // The reader is disposed by the using block after all rows are copied.
            using (DbDataReader dr = dbManager.ExecuteReader(cmd))
            {
            if (dr.HasRows)
            {
                resultEntityCollection = new EntityCollection<CResource>();
                while (dr.Read())
                {
                    CResource obj = FillCResource(dr);
                    resultEntityCollection.Add(obj);
                }
            }
            }
            
            return resultEntityCollection;
        }


		/// <summary>
		/// Copies one row into a new CResource. DBNull columns leave defaults, and every named
		/// column must be present with exactly the cast type. Besides the table's own fields, it
		/// reads joined file and thumbnail path columns.
		/// </summary>
		private CResource FillCResource(DbDataReader dr)
		{
            var cResource = new CResource();
            if (!Convert.IsDBNull(dr["id"]))
            {
                cResource.ID = (int)dr["id"];
            }
            if (!Convert.IsDBNull(dr["code"]))
            {
                cResource.Code = (string)dr["code"];
            }
            if (!Convert.IsDBNull(dr["label"]))
            {
                cResource.Label = (string)dr["label"];
            }
            if (!Convert.IsDBNull(dr["fileResourceId"]))
            {
                cResource.FileResourceId = (int)dr["fileResourceId"];
            }
            if (!Convert.IsDBNull(dr["thumbResourceId"]))
            {
                cResource.ThumbResourceId = (int)dr["thumbResourceId"];
            }
            if (!Convert.IsDBNull(dr["thumbSmallResourceId"]))
            {
                cResource.ThumbSmallResourceId = (int)dr["thumbSmallResourceId"];
            }
            if (!Convert.IsDBNull(dr["thumbTinyResourceId"]))
            {
                cResource.ThumbTinyResourceId = (int)dr["thumbTinyResourceId"];
            }
            if (!Convert.IsDBNull(dr["defaultOrder"]))
            {
                cResource.DefaultOrder = (int)dr["defaultOrder"];
            }
            if (!Convert.IsDBNull(dr["isActive"]))
            {
                cResource.IsActive = (bool)dr["isActive"];
            }
            if (!Convert.IsDBNull(dr["allowGuestAccess"]))
            {
                cResource.AllowGuestAccess = (bool)dr["allowGuestAccess"];
            }
            if (!Convert.IsDBNull(dr["hideResourceTypeFromGuestAccess"]))
            {
                cResource.HideResourceTypeFromGuestAccess = (bool)dr["hideResourceTypeFromGuestAccess"];
            }
            if (!Convert.IsDBNull(dr["hideResourceTypeFromConsumerAccess"]))
            {
                cResource.HideResourceTypeFromConsumerAccess = (bool)dr["hideResourceTypeFromConsumerAccess"];
            }
            if (!Convert.IsDBNull(dr["createdDate"]))
            {
                cResource.CreatedDate = (DateTime)dr["createdDate"];
            }
            if (!Convert.IsDBNull(dr["createdBy"]))
            {
                // The createdBy column maps to AddedBy and updatedBy to ModifiedBy. These are the
                // same properties AddOrUpdate reads for insertedBy and updatedBy.
                cResource.AddedBy = (int)dr["createdBy"];
            }
            if (!Convert.IsDBNull(dr["updatedDate"]))
            {
                cResource.UpdatedDate = (DateTime)dr["updatedDate"];
            }
            if (!Convert.IsDBNull(dr["updatedBy"]))
            {
                cResource.ModifiedBy = (int)dr["updatedBy"];
            }
            if (!Convert.IsDBNull(dr["securityRole"]))
            {
                cResource.SecurityRole = (int)dr["securityRole"];
            }
            // The thumbnail and path fields from here down are only read. AddOrUpdate never sends
            // them.
            if (!Convert.IsDBNull(dr["thumbnailSmallRed"]))
            {
                cResource.ThumbnailSmallRed = (string)dr["thumbnailSmallRed"];
            }
            if (!Convert.IsDBNull(dr["thumbnailTinyRed"]))
            {
                cResource.ThumbnailTinyRed = (string)dr["thumbnailTinyRed"];
            }
            if (!Convert.IsDBNull(dr["thumbnailSmallPath"]))
            {
                cResource.ThumbnailSmallPath = (string)dr["thumbnailSmallPath"];
            }
            if (!Convert.IsDBNull(dr["thumbnailTinyPath"]))
            {
                cResource.ThumbnailTinyPath = (string)dr["thumbnailTinyPath"];
            }
            if (!Convert.IsDBNull(dr["thumbnailRed"]))
            {
                cResource.ThumbnailRed = (string)dr["thumbnailRed"];
            }
            if (!Convert.IsDBNull(dr["thumbnailPath"]))
            {
                cResource.ThumbnailPath = (string)dr["thumbnailPath"];
            }
            if (!Convert.IsDBNull(dr["pathRed"]))
            {
                cResource.PathRed = (string)dr["pathRed"];
            }
            if (!Convert.IsDBNull(dr["filePath"]))
            {
                cResource.FilePath = (string)dr["filePath"];
            }
            if (!Convert.IsDBNull(dr["resourceName"]))
            {
                cResource.ResourceName = (string)dr["resourceName"];
            }
            if (!Convert.IsDBNull(dr["resourceExtension"]))
            {
                cResource.ResourceExtension = (string)dr["resourceExtension"];
            }
            return cResource;
		}
	}
}
