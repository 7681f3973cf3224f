/*
 * Persists and reads IP address records, each with a blocked flag, by calling the stored
 * procedures named in RepositorySPNames.IpAddress through the RepositoryBase helpers. Writes go
 * through ExecuteNonQuery, and reads go through ExecuteReader, which builds one IpAddress per row
 * with its constructor.
 */
using System;
using System.Linq;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Ennumerators;
using BRARENEX.DAL.Core.Interfaces;
using System.Data;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class IpAddressesRepository : RepositoryBase, IRepository<IpAddress>
    {
        public IpAddressesRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(IpAddress obj)
        {
            // IpAddressId travels as an InputOutput parameter so the procedure can set it.
            // Whatever ExecuteNonQuery returns is cast to int and passed back to the caller.
            return (Int32)ExecuteNonQuery(
                WrapSpName(RepositorySPNames.IpAddress.AddOrUpdate),
                CreateParameter<IpAddress>("@Id", obj.IpAddressId, DbType.Int32, ParameterDirection.InputOutput),
                CreateParameter("@Ip", obj.IPAddress, DbType.String),
                CreateParameter("@Block", obj.IsBlocked, DbType.Boolean)
            );
        }

        public void Delete(int id, int deletedBy)
        {
            ExecuteNonQuery(
                WrapSpName(RepositorySPNames.IpAddress.Delete),
                CreateParameter("@Id", id, DbType.Int32),
                CreateParameter("@DeBy", deletedBy, DbType.Int32)
                );
        }

        /// <summary>
        /// FirstOrDefault takes the first mapped row, or the default when the procedure returns
        /// none, so a missing id does not throw.
        /// </summary>
        public IpAddress Get(int ipAddressId)
        {
            return ExecuteReader(
                WrapSpName(RepositorySPNames.IpAddress.GetById),
                reader => new IpAddress(reader),
                CreateParameter("@Id", ipAddressId, DbType.Int32)
                ).FirstOrDefault();
        }

        public EntityCollection<IpAddress> List(IpAddress creteria)
        {
            return ExecuteReader(
                    WrapSpName(RepositorySPNames.IpAddress.List),
                    reader => new IpAddress(reader)
                    ); ;
        }
    }
}
