/*
 * Saves one SharePoint web application record through an upsert stored procedure and returns the
 * row id that comes back in the in-out Id parameter. The entity's fields map one-to-one onto
 * procedure parameters, except that AddedBy becomes CreatedBy and a non-positive id is normalised
 * to 0 first. The command comes from the base class's CreateCommand overload with no timeout
 * argument, and a using block disposes it.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    /// <summary>
    /// sharepoint_web_application table level repository class
    /// </summary>
    public class SharePointWebApplicationRepository : RepositoryBase, IRepository<SharePointWebApplication>
    {
        public SharePointWebApplicationRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Adds the or update.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int AddOrUpdate(SharePointWebApplication obj)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = "[dbo].[PR_SharePoint_Web_Application_Upsert]";
                // Any id of 0 or less is sent as 0, and positive ids are passed through. For
                // example, -5 is sent as 0 and 12 is sent as 12.
                command.AddParameter("Id", DbType.Int32, obj.SharePointWebApplicationId > 0 ? obj.SharePointWebApplicationId : 0, ParameterDirection.InputOutput);
                command.AddParameter("Name", DbType.String, obj.SharePointWebApplicationName);
                command.AddParameter("Description", DbType.String, obj.Description);
                command.AddParameter("UUID", DbType.String, obj.UUID);
                command.AddParameter("ApplicationServerId", DbType.Int32, obj.ApplicationServerId);
                command.AddParameter("AppUserName", DbType.String, obj.AppUserName);
                command.AddParameter("AppPassword", DbType.String, obj.AppPassword);
                command.AddParameter("TargetFolder", DbType.String, obj.TargetFolder);                
                command.AddParameter("InstallFolder", DbType.String, obj.InstallFolder);
                command.AddParameter("ClonedBy", DbType.String, obj.ClonedBy);
                // AddedBy fills the CreatedBy parameter, while UpdatedBy maps by the same name.
                command.AddParameter("CreatedBy", DbType.Int32, obj.AddedBy);
                command.AddParameter("UpdatedBy", DbType.Int32, obj.UpdatedBy);
                command.AddParameter("DeployType", DbType.String, obj.DeployType);
                command.AddParameter("RootPath", DbType.String, obj.RootPath);
                // This calls plain ExecuteNonQuery, not the logging variant that other
                // repositories use.
                command.ExecuteNonQuery();
                // The id the procedure writes back is unboxed to int, so an integer must be
                // present in Id after execution.
                return (int)command.GetParameterValue("Id");
            }
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public SharePointWebApplication Get(int userId)
        {
            return null;
        }

        public EntityCollection<SharePointWebApplication> List(SharePointWebApplication creteria)
        {
            return null;
        }
    }
}
