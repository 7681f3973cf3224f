/*
 * Upserts one SharePoint user row through a stored procedure and returns the id that comes back in
 * the in-out Id parameter. Customer, site collection, site and list ids, user type, UUID, audit
 * user ids and a string ChildId are passed as parameters. The command runs through the logging
 * ExecuteNonQueryWithLog extension on the command, and a using block disposes it.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace SharePointUserRepositories
{
    /// <summary>
    /// sharepoint_user table level repository class
    /// </summary>
    internal class SharePointUserRepository : RepositoryBase, IRepository<SharePointUser>
    {        
        public SharePointUserRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Adds the or update.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        public int AddOrUpdate(SharePointUser user)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = "[dbo].[pr_Sharepoint_User_Upsert]";
                // A SPUserId of 0 or less is sent as null rather than 0. For example, 0 is sent as
                // null and 7 is sent as 7. This differs from the web application upsert, which
                // sends 0.
                command.AddParameter("Id", DbType.Int32, user.SPUserId > 0 ? user.SPUserId : (int?) null, ParameterDirection.InputOutput);
                command.AddParameter("Name", DbType.String, user.Name);
                command.AddParameter("Description", DbType.String, user.Description);
                command.AddParameter("CustomerId", DbType.Int32, user.CustomerId);
                command.AddParameter("SiteCollectionId", DbType.Int32, user.SiteCollectionId);
                command.AddParameter("SiteId", DbType.Int32, user.SiteId);
                command.AddParameter("ListId", DbType.Int32, user.ListId);
                command.AddParameter("UserType", DbType.String, user.UserType);
                command.AddParameter("UUID", DbType.String, user.UUID);
                // AddedBy and ModifiedBy fill the CreatedBy and UpdatedBy parameters.
                command.AddParameter("CreatedBy", DbType.Int32, user.AddedBy);
                command.AddParameter("UpdatedBy", DbType.Int32, user.ModifiedBy);
                // ChildId is passed as a string parameter, unlike the integer ids above.
                command.AddParameter("ChildId", DbType.String, user.ChildId);
                command.ExecuteNonQueryWithLog();
                // The cast requires the procedure to leave an integer in Id. If it stays null,
                // unboxing it to int fails.
                return (int)command.GetParameterValue("Id");
            }
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public SharePointUser Get(int id)
        {
            return null;
        }

        public EntityCollection<SharePointUser> List(SharePointUser criteria)
        {
            return null;
        }
    }
}
