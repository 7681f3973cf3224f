/*
 * Persists O365User entities through MailAdminWS stored procedures, using the same clear, bind,
 * execute pattern on the DbCommand inherited from RepositoryBase. Each call starts by emptying the
 * shared command's parameters, so nothing from an earlier call is sent. Users are keyed by an
 * integer sent as @Id. AddOrUpdate binds every field of the entity in one call, while Get and List
 * turn result rows back into O365User objects.
 */
using System.Data;
using System;
using System.Collections.Generic;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Interfaces;

namespace O365UserRepositories
{
    internal class O365UserRepository : RepositoryBase, IRepository<O365User>
    {
        public O365UserRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(O365User e)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", e.O365UserId, DbType.Int32, null);
            DbCommand.CreateParameter("@EasyODMSubscriptionId", e.EasyODMSubscriptionId, DbType.Int32, null);
            DbCommand.CreateParameter("@IsAdmin", e.IsAdmin, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@DisplayName", e.DisplayName, DbType.String, 128);
            DbCommand.CreateParameter("@LastName", e.LastName, DbType.String, 64);
            DbCommand.CreateParameter("@FirstName", e.FirstName, DbType.String, 64);
            DbCommand.CreateParameter("@UserPrincipalName", e.UserPrincipalName, DbType.String, 128);
            DbCommand.CreateParameter("@O365ObjectId", e.O365ObjectId, DbType.String, 64);
            DbCommand.CreateParameter("@UsageLocation", e.UsageLocation, DbType.String, 2);
            DbCommand.CreateParameter("@Email", e.Email, DbType.String, 64);
            DbCommand.CreateParameter("@StartDate", e.StartDate, DbType.DateTime);
            DbCommand.CreateParameter("@EndDate", e.EndDate, DbType.DateTime);
            DbCommand.CreateParameter("@IsDeleted", e.IsDeleted, DbType.Boolean);
            DbCommand.CreateParameter("@Office365Identifier", e.Office365Identifier, DbType.String, 64);
            DbCommand.CreateParameter("@DataSourceCode", e.DataSourceCode, DbType.String, 64);
            DbCommand.CreateParameter("@MailAdminServer", e.MailAdminServer, DbType.String, 64);
            DbCommand.CreateParameter("@MailAdminDatabaseName", e.MailAdminDatabaseName, DbType.String, 64);
            DbCommand.CreateParameter("@MicrosoftOnlineServicesId", e.MicrosoftOnlineServicesId, DbType.String, 255);
            // LicensesAssignment is bound as DbType.Xml rather than String, so its content reaches
            // the procedure as an XML-typed parameter.
            DbCommand.CreateParameter("@LicensesAssignment", e.LicensesAssignment, DbType.Xml, 255);
            return DbCommand.Execute("MailAdminWS.AddOrUpdateO365User", CommandType.StoredProcedure);
        }

        public void Delete(int e, int i)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", e, DbType.Int32, ParameterDirection.Input);
            DbCommand.Execute("MailAdminWS.DeleteO365User", CommandType.StoredProcedure);
        }

        /// <summary>
        /// Builds one O365User from the procedure's result through ExecuteModelObject.
        /// </summary>
        public O365User Get(int e)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", e, DbType.Int32, ParameterDirection.Input);
            return DbCommand.ExecuteModelObject<O365User>("MailAdminWS.GetO365User", CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends no parameters and returns every row that ExecuteModelList maps.
        /// </summary>
        public EntityCollection<O365User> List(O365User e)
        {
            DbCommand.Parameters.Clear();
            return DbCommand.ExecuteModelList<O365User>("MailAdminWS.GetO365Users", CommandType.StoredProcedure);
        }
    }
}
