/*
 * Stores and reads error-log records through stored procedures. Each method looks up a procedure
 * name in RepositorySPNames.ErrorLog and passes it through WrapSpName. It then calls the
 * RepositoryBase helpers ExecuteNonQuery or ExecuteReader with typed parameters built by
 * CreateParameter. The base class keeps the database context passed to the constructor, and every
 * call uses it.
 */
using System;
using System.Data;
using System.Linq;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Ennumerators;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class ErrorLogRepository : RepositoryBase, IRepository<ErrorLog>
    {
        public ErrorLogRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(ErrorLog input)
        {
            return (Int32)ExecuteNonQuery(
                            WrapSpName(RepositorySPNames.ErrorLog.AddOrUpdate),
                            CreateParameter<ErrorLog>("@ErrorLogId", input.ErrorLogId, DbType.Int32, ParameterDirection.InputOutput),
                            CreateParameter("@Description", input.Description, DbType.String),
                            CreateParameter("@Exception", input.ExceptionMsg, DbType.String),
                            CreateParameter("@PageName", input.PageName, DbType.String),
                            CreateParameter("@UserId", input.UserId, DbType.Int64),
                            CreateParameter("@CrBy", input.CrBy, DbType.Int32),
                            CreateParameter("@DeBy", 0, DbType.Int32)
                );
        }

        public void Delete(int id, int deletedBy)
        {
            ExecuteNonQuery(
                WrapSpName(RepositorySPNames.ErrorLog.Delete),
                CreateParameter("@Id", id, DbType.Int32),
                CreateParameter("@DeBy", deletedBy, DbType.Int32)
                );
        }

        /// <summary>
        /// When the procedure returns no row, FirstOrDefault yields the default value, so callers
        /// must check the result.
        /// </summary>
        public ErrorLog Get(int errorLogId)
        {
            return ExecuteReader(
                    WrapSpName(RepositorySPNames.ErrorLog.GetById),
                    (row) => { return new ErrorLog(row); },
                    CreateParameter("@Id", errorLogId, DbType.Int32)
                    ).FirstOrDefault();

        }

        public EntityCollection<ErrorLog> List(ErrorLog creteria)
        {
            return ExecuteReader(
                WrapSpName(RepositorySPNames.ErrorLog.List),
                reader => new ErrorLog(reader)
                ); ;
        }
    }
}
