/*
 * Stores SipDomain records, each an id and a name, through stored procedures. AddOrUpdate returns
 * the procedure's return value, and Delete sends the id with the deleting user. Get reads the
 * first row into a SipDomain, while List reads every row and sends filter and paging values. Each
 * call opens and disposes its own DALAgent.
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

namespace SipDomains
{
    internal class SipDomainRepository : RepositoryBase, IRepository<SipDomain>
    {
        public SipDomainRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// SipDomain exposes Id and CreatedBy directly, so they are sent without renaming, unlike
        /// the Repository entity. Id is InputOutput, and the method returns the procedure's return
        /// value.
        /// </summary>
        public int AddOrUpdate(SipDomain domain)
        {
            int result;
            using (DALAgent dalAgent = new DALAgent())
            {
                result = (int)dalAgent.ExecuteSPReturnValue(DBKeysEnum.HCDALSpSipDomainAddOrUpdate.ToDescriptionString(), new IDalParameter[]
                {
                            dalAgent.CreateParameter("Id", domain.Id, DbType.Int32, 4, ParameterDirection.InputOutput),
                            dalAgent.CreateParameter("Name", domain.Name, DbType.String, 128, ParameterDirection.Input),
                            dalAgent.CreateParameter("CreatedBy", domain.CreatedBy, DbType.Int32, 4, ParameterDirection.Input),
                            dalAgent.CreateParameter("LastUpdatedBy", domain.LastUpdatedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
            return result;
        }

        /// <summary>
        /// Removes the record by id, sends deletedBy with it, and returns nothing.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            using (DALAgent dalAgent = new DALAgent())
            {
                dalAgent.ExecuteSP(DBKeysEnum.HCDALSpSipDomainDelete.ToDescriptionString(), new IDalParameter[]
                {
                            dalAgent.CreateParameter("Id", id, DbType.Int32, 4, ParameterDirection.Input),
                            dalAgent.CreateParameter("DeletedBy", deletedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
        }

        /// <summary>
        /// If the procedure returns no row, the new SipDomain created before the call is returned.
        /// Otherwise the first row replaces it and any later rows are not read.
        /// </summary>
        public SipDomain Get(int id)
        {
            SipDomain sipDomain;
            using (DALAgent dalAgent = new DALAgent())
            {
                sipDomain = new SipDomain();
                // The callback assigns the captured sipDomain, which is returned after the using
                // block has disposed the agent.
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    if (reader.Read())
                    {
                        sipDomain = Helper.ObjRef.Init<EntityBase, SipDomain>(reader);
                        sipDomain.Name = reader.Field("Name");
                    }
                }, DBKeysEnum.HCDALSpSipDomainGet), new IDalParameter[]
                {
                            dalAgent.CreateParameter("Id", id, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
            return sipDomain;
        }

        /// <summary>
        /// Each row becomes its own SipDomain, and no rows gives an empty collection. criteria must
        /// not be null, because its members feed the parameters.
        /// </summary>
        public EntityCollection<SipDomain> List(SipDomain criteria)
        {
            EntityCollection<SipDomain> entityCollection;
            using (DALAgent dalAgent = new DALAgent())
            {
                entityCollection = new EntityCollection<SipDomain>();
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    while (reader.Read())
                    {
                        SipDomain item = Helper.ObjRef.Init<EntityBase, SipDomain>(reader);
                        item.Name = reader.Field("Name");
                        entityCollection.Add(item);
                    }
                }, DBKeysEnum.HCDALSpSipDomainList), new IDalParameter[]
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
