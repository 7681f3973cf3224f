/*
 * Upserts one SpamExperts domain record, with its host name, host type and UUID, through a stored
 * procedure. The method returns the id that the procedure writes back into the in-out Id
 * parameter. The command is run through the base class's ExecuteNonQueryWithLog helper and
 * disposed when its using block ends.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace SpamExpertsDomainRepositories
{
    /// <summary>
    /// spamexperts_domain table level repository class
    /// </summary>
    internal class SpamExpertsDomainRepository : RepositoryBase, IRepository<SpamExpertsDomain>
    {        
        public SpamExpertsDomainRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Adds the or update.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public int AddOrUpdate(SpamExpertsDomain domain)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = "[dbo].[pr_SpamExperts_Domain_Upsert]";
                // A non-positive SpamExpertsDomainId is sent as null. For example, 0 is sent as
                // null and 15 is sent as 15.
                command.AddParameter("Id", DbType.Int32, domain.SpamExpertsDomainId > 0 ? domain.SpamExpertsDomainId : (int?) null, ParameterDirection.InputOutput);
                command.AddParameter("Name", DbType.String, domain.Name);
                command.AddParameter("Description", DbType.String, domain.Description);
                command.AddParameter("HostName", DbType.String, domain.HostName);
                command.AddParameter("HostType", DbType.String, domain.HostType);
                command.AddParameter("UUID", DbType.String, domain.UUID);
                // AddedBy fills CreatedBy, and UpdatedBy keeps its own name.
                command.AddParameter("CreatedBy", DbType.Int32, domain.AddedBy);
                command.AddParameter("UpdatedBy", DbType.Int32, domain.UpdatedBy);
                ExecuteNonQueryWithLog(command);
                // Unboxing the returned Id to int needs an integer value there after execution.
                return (int)command.GetParameterValue("Id");
            }
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public SpamExpertsDomain Get(int id)
        {
            return null;
        }

        public EntityCollection<SpamExpertsDomain> List(SpamExpertsDomain criteria)
        {
            return null;
        }
    }
}
