/*
 * Maps the Repository entity, an id and a name, to stored procedures for add-or-update, delete,
 * single read and paged list. Each method opens a DALAgent, runs the procedure named by its
 * DBKeysEnum description, and disposes the agent when done. RepositoryName is written and read
 * under the parameter and column name Name, and RepositoryId goes out as Id.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using System.Collections.Generic;
using System.Data;
using BRARENEX.Common.Arguments;
using BRARENEX.Common.Enums;
using BRARENEX.DAL.Helpers;
using EntityBase = BRARENEX.DAL.Core.Base.BusinessBaseObject;

namespace RepositoryDirectory
{
    internal class RepositoryEntryRepository : RepositoryBase, IRepository<BRARENEX.DAL.Entities.Repository>
    {
        public RepositoryEntryRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Sends RepositoryId as the InputOutput Id parameter and RepositoryName as Name, declared
        /// with size 128. It returns the procedure's return value, and AddedBy is sent as
        /// CreatedBy.
        /// </summary>
        public int AddOrUpdate(BRARENEX.DAL.Entities.Repository entry)
        {
            int result;
            using (DALAgent dalAgent = new DALAgent())
            {
                result = (int)dalAgent.ExecuteSPReturnValue(DBKeysEnum.HCDALSpRepositoryAddOrUpdate.ToDescriptionString(), new IDalParameter[]
                {
                            dalAgent.CreateParameter("Id", entry.RepositoryId, DbType.Int32, 4, ParameterDirection.InputOutput),
                            dalAgent.CreateParameter("Name", entry.RepositoryName, DbType.String, 128, ParameterDirection.Input),
                            dalAgent.CreateParameter("CreatedBy", entry.AddedBy, DbType.Int32, 4, ParameterDirection.Input),
                            dalAgent.CreateParameter("LastUpdatedBy", entry.LastUpdatedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
            return result;
        }

        /// <summary>
        /// Deletes by row id and sends deletedBy with it. Nothing is returned.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            using (DALAgent dalAgent = new DALAgent())
            {
                dalAgent.ExecuteSP(DBKeysEnum.HCDALSpRepositoryDelete.ToDescriptionString(), new IDalParameter[]
                {
                            dalAgent.CreateParameter("Id", id, DbType.Int32, 4, ParameterDirection.Input),
                            dalAgent.CreateParameter("DeletedBy", deletedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
        }

        /// <summary>
        /// The local starts as an empty Repository and is replaced only if the procedure returns a
        /// row. A missing id therefore yields that empty object, not null, and only the first row
        /// is read.
        /// </summary>
        public BRARENEX.DAL.Entities.Repository Get(int id)
        {
            BRARENEX.DAL.Entities.Repository repository;
            using (DALAgent dalAgent = new DALAgent())
            {
                repository = new BRARENEX.DAL.Entities.Repository();
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    if (reader.Read())
                    {
                        repository = Helper.ObjRef.Init<EntityBase, BRARENEX.DAL.Entities.Repository>(reader);
                        // The Name column fills RepositoryName, the same name AddOrUpdate uses for
                        // the parameter.
                        repository.RepositoryName = reader.Field("Name");
                    }
                }, DBKeysEnum.HCDALSpRepositoryGet), new IDalParameter[]
                {
                            dalAgent.CreateParameter("Id", id, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
            return repository;
        }

        /// <summary>
        /// Builds the collection before the call, so it comes back empty when there are no rows.
        /// criteria supplies the filter and paging values and must not be null.
        /// </summary>
        public EntityCollection<BRARENEX.DAL.Entities.Repository> List(BRARENEX.DAL.Entities.Repository criteria)
        {
            EntityCollection<BRARENEX.DAL.Entities.Repository> entityCollection;
            using (DALAgent dalAgent = new DALAgent())
            {
                entityCollection = new EntityCollection<BRARENEX.DAL.Entities.Repository>();
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    while (reader.Read())
                    {
                        BRARENEX.DAL.Entities.Repository item = Helper.ObjRef.Init<EntityBase, BRARENEX.DAL.Entities.Repository>(reader);
                        item.RepositoryName = reader.Field("Name");
                        entityCollection.Add(item);
                    }
                }, DBKeysEnum.HCDALSpRepositoryList), new IDalParameter[]
                {
                            dalAgent.CreateParameter("ShowEnabledOnly", criteria.Filter.DefaultValue(), DbType.Boolean, 4, ParameterDirection.Input),
                            dalAgent.CreateParameter("PageNumber", criteria.PageNumber, DbType.Int32, 4, ParameterDirection.Input),
                            dalAgent.CreateParameter("RowspPage", criteria.Paging.RowsPerPage, DbType.Int32, 4, ParameterDirection.Input),
                            dalAgent.CreateParameter("TotalRows", criteria.TotalRows, DbType.Int32, 4, ParameterDirection.Output)
                });
            }
            return entityCollection;
        }
    }
}
