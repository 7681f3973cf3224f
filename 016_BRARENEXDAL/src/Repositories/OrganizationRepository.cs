
/*
 * Persists and reads organizations through stored procedures, using the shared RepositoryBase
 * helpers. Saving sends the organization's fields and returns the id the procedure writes back.
 * Deleting records who performed the delete, and reading and listing map result rows to
 * Organization entities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Base;
namespace BRARENEX.DAL.Repositories
{
    public class OrganizationRepository : RepositoryBase, IRepository<Organization>
    {
        public OrganizationRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(Organization obj)
        {
            DbCommand command = base.GetStoredProcCommand("usp_InsertUpdateOrganization");

            base.AddInParameter(command, "@OrganizationId", DbType.Int32, obj.OrganizationId);
            base.AddInParameter(command, "@Name", DbType.String, obj.Name);
            base.AddInParameter(command, "@TypeId", DbType.Int32, obj.TypeId);
            base.AddInParameter(command, "@Description", DbType.String, obj.Description);
            base.AddOutParameter(command, "@ReturnCode", DbType.Int32, int.MaxValue);
            // The entity's AddedBy value is sent under the name @CreatedBy, so a rename on either
            // side must keep this pairing.
            base.AddInParameter(command, "@CreatedBy", DbType.Int32, obj.AddedBy);
            base.AddInParameter(command, "@ModifiedBy", DbType.Int32, obj.ModifiedBy);
            base.AddInParameter(command, "@DomainName", DbType.String, obj.DomainName);
            // The @OrganizationId input also serves as output; the returned id is read by that name
            // after execution.
            command.Parameters["@OrganizationId"].Direction = ParameterDirection.InputOutput;
            base.ExecuteNonQuery(command);
            return Convert.ToInt32(GetParameterValue(command, "@OrganizationId"));
        }

        public void Delete(int id, int deletedBy)
        {
            DbCommand command = base.GetStoredProcCommand("usp_DeleteOrganization");

            base.AddInParameter(command, "@Id", DbType.Int32, id);
            base.AddInParameter(command, "@DeletedBy", DbType.Int32, deletedBy);

            base.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Maps the get procedure's result to an Organization, passing 0 as the third argument to
        /// ExecuteAndMap; the cast throws InvalidCastException on a mapped object of another type.
        /// </summary>
        public Organization Get(int id)
        {
            DbCommand command = base.GetStoredProcCommand("usp_GetOrganization");
            base.AddInParameter(command, "@Id", DbType.Int32, id);

            return (Organization)base.ExecuteAndMap(command, typeof(Organization), 0);
        }

        /// <summary>
        /// The criteria organization and its type are handed to AddInParameters to build the
        /// filter, and all matching rows come back as an EntityCollection.
        /// </summary>
        public EntityCollection<Organization> List(Organization creteria)
        {
            DbCommand command = base.GetStoredProcCommand("usp_ListOrganization");
            AddInParameters(command, typeof(Organization), creteria);
            return base.ExecuteAndMapToCollection<Organization, IEnumerable<Organization>, EntityCollection<Organization>>(command);
        }
    }
}
