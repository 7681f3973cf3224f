/*
 * Upserts one SpamExperts configuration entry through a stored procedure. The entry is a key and
 * value tied to a domain id, along with name, description, UUID and audit ids. The method returns
 * the id from the in-out Id parameter. The command is executed through the base class's
 * ExecuteNonQueryWithLog helper and disposed by its using block.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace SpamExpertsConfigRepositories
{
    /// <summary>
    /// spamexperts_config table level repository class
    /// </summary>
    internal class SpamExpertsConfigRepository : RepositoryBase, IRepository<SpamExpertsConfig>
    {        
        public SpamExpertsConfigRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Adds the or update.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <returns></returns>
        public int AddOrUpdate(SpamExpertsConfig config)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = "[dbo].[pr_SpamExperts_Config_Upsert]";
                // An Id of 0 or less becomes null before it is sent. For example, -1 becomes null
                // and 3 stays 3.
                command.AddParameter("Id", DbType.Int32, config.Id > 0 ? config.Id : (int?) null, ParameterDirection.InputOutput);
                command.AddParameter("Name", DbType.String, config.Name);
                command.AddParameter("Description", DbType.String, config.Description);                
                // The parameter names keep the lower-case "key" and "value" spelling of the
                // entity's properties.
                command.AddParameter("Configkey", DbType.String, config.Configkey);
                command.AddParameter("Configvalue", DbType.String, config.Configvalue);
                command.AddParameter("DomainId", DbType.Int32, config.DomainId);
                command.AddParameter("UUID", DbType.String, config.UUID);
                command.AddParameter("CreatedBy", DbType.Int32, config.CreatedBy);
                command.AddParameter("UpdatedBy", DbType.Int32, config.UpdatedBy);
                // The base-class helper receives the command as an argument here, unlike the
                // SharePoint user repository, which calls the extension on the command itself.
                ExecuteNonQueryWithLog(command);
                // The id comes back from the procedure, so after an insert it is the newly created
                // row id.
                return (int)command.GetParameterValue("Id");
            }
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public SpamExpertsConfig Get(int id)
        {
            return null;
        }

        public EntityCollection<SpamExpertsConfig> List(SpamExpertsConfig criteria)
        {
            return null;
        }
    }
}
