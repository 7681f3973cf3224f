/*
 * Stores and reads rows of bucket files through stored procedures. AddOrUpdate copies one entity's
 * fields into an upsert procedure and returns the id that the procedure writes back into the
 * in-out Id parameter. List uses a criteria object: its IsDeleted flag picks between two select
 * procedures, and its bucket, directory flag, parent and name values become the filter parameters.
 * It turns each returned row into a new entity. Both methods get their command from the base
 * class's CreateCommand with DbTimeout, and a using block disposes it when the method exits.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    /// <summary>
    /// iaas_bucket_file table level repository class
    /// </summary>
    public class IaasBucketFileRepository : RepositoryBase, IRepository<IaasBucketFile>
    {
        public IaasBucketFileRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Adds the or update.
        /// </summary>
        /// <param name="bucketFile">The bucket file.</param>
        /// <returns></returns>
        public int AddOrUpdate(IaasBucketFile bucketFile)
        {
            using (var command = CreateCommand(DbTimeout))
            {
                command.CommandText = "[dbo].[PR_IaasBucketFile_Upsert_By_BucketId]";
                // Id is sent as InputOutput so the upsert procedure can hand back the row id.
                // IaasBucketFileId is passed unchanged, so a zero or negative id goes to the
                // procedure as that number.
                command.AddParameter("Id", DbType.Int32, bucketFile.IaasBucketFileId, ParameterDirection.InputOutput);
                command.AddParameter("Name", DbType.String, bucketFile.Name);
                command.AddParameter("Description", DbType.String, bucketFile.Description);
                command.AddParameter("BucketId", DbType.Int32, bucketFile.BucketId);
                command.AddParameter("ParentId", DbType.Int32, bucketFile.ParentId);
                command.AddParameter("IsDirectory", DbType.Boolean, bucketFile.IsDirectory);                        
                command.AddParameter("ContentType", DbType.String, bucketFile.ContentType);
                // The entity's AddedBy and ModifiedBy become the procedure's CreatedBy and
                // UpdatedBy parameters. List maps those columns back the same way.
                command.AddParameter("CreatedBy", DbType.Int32, bucketFile.AddedBy);
                command.AddParameter("UpdatedBy", DbType.Int32, bucketFile.ModifiedBy);
                command.ExecuteNonQuery();
                // The value in the in-out Id parameter is unboxed to int, so the procedure must
                // leave an integer there for this cast to succeed.
                return (int)command.GetParameterValue("Id");                
            }
        }

        public void Delete(int bucketid, int deletedBy)
        {
        }

        public IaasBucketFile Get(int bucketFileid)
        {
            return null;
        }

        /// <summary>
        /// Retrieves the bucket files for the given bucket, parent folder, directory flag and name.
        /// </summary>
        /// <param name="iaasBucketFile">The iaasBucketFile.</param>
        /// <returns></returns>
        public EntityCollection<IaasBucketFile> List(IaasBucketFile iaasBucketFile)
        {
            using (var command = CreateCommand(DbTimeout))
            {
                // The IsDeleted flag on the criteria object only picks the procedure. Both
                // procedures get the same four filter parameters below.
                if (iaasBucketFile.IsDeleted)
                {
                    command.CommandText = "[dbo].[PR_IaasBucketFile_SelectDeleted_ByBucketId]";
                }
                else
                {
                    command.CommandText = "[dbo].[PR_IaasBucketFile_Select_ByBucketId]";
                }

                command.AddParameter("BucketId", DbType.Int32, iaasBucketFile.BucketId);
                command.AddParameter("IsDirectory", DbType.Boolean, iaasBucketFile.IsDirectory);
                command.AddParameter("ParentId", DbType.Int32, iaasBucketFile.ParentId);
                // A null or empty Name is sent as String.Empty, so the procedure never receives
                // null here. For example, Name = null is passed as "".
                command.AddParameter("Name", DbType.String, String.IsNullOrEmpty(iaasBucketFile.Name)? String.Empty : iaasBucketFile.Name );
                
                var aspList = new EntityCollection<IaasBucketFile>();
                // The reader is disposed before the collection is returned, so every row is copied
                // into an entity while the reader is open.
                using (IDataReader dataReader = command.ExecuteReaderWithLog())
                {
                    while (dataReader.Read())
                    {
                        // Each column is read by name through GetFieldValue. Column "Id" fills
                        // IaasBucketFileId and "CreatedBy"/"UpdatedBy" fill AddedBy/ModifiedBy.
                        // RowIndex and TotalCount are read from every row as ordinary columns.
                        var asp = new IaasBucketFile{
                                       IaasBucketFileId = GetFieldValue<int>(dataReader,"Id"), 
                                       Name = GetFieldValue<string>(dataReader,"Name"),
                                       Description = GetFieldValue<string>(dataReader,"Description"),
                                       BucketId = GetFieldValue<int>(dataReader,"BucketId"),
                                       ParentId = GetFieldValue<int>(dataReader, "ParentId"),
                                       IsDirectory = GetFieldValue<bool>(dataReader, "IsDirectory"),
                                       ContentType = GetFieldValue<string>(dataReader,"ContentType"),
                                       ClonedBy = GetFieldValue<string>(dataReader, "ClonedBy"),
                                       AddedBy = GetFieldValue<int>(dataReader,"CreatedBy"),
                                       ModifiedBy = GetFieldValue<int>(dataReader,"UpdatedBy"),
                                       MachineId = GetFieldValue<string>(dataReader,"MachineId"),
                                       CreatedOn = GetFieldValue<DateTime>(dataReader,"CreatedOn"),
                                       UpdatedOn = GetFieldValue<DateTime>(dataReader,"UpdatedOn"),
                                       IsDeleted = GetFieldValue<bool>(dataReader,"IsDeleted"),
                                       RowIndex = GetFieldValue<int>(dataReader,"RowIndex"),
                                       TotalCount  =GetFieldValue<int>(dataReader,"TotalCount")
                                   };

                        aspList.Add(asp);
                    }
                    
                }           
                                
                // When the procedure returns no rows, the result is an empty collection, not null.
                return aspList;
            }
        }
    }
}
