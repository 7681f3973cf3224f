/*
 * Declares four repositories, for users, user roles, resource components and virtual machines,
 * each built on RepositoryBase with an IDatabaseContext and exposing the IRepository operations
 * add-or-update, delete, get and list. As shown, no method body reads or writes data: AddOrUpdate
 * returns 0, Get and List return null, and Delete returns without effect, so callers get the same
 * results whatever they pass.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class UserRepository : RepositoryBase, IRepository<User>
    {
        /// <summary>
        /// Hands the context to RepositoryBase; the class keeps no state of its own.
        /// </summary>
        public UserRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Returns 0 for any user, null included, without inspecting it.
        /// </summary>
        public int AddOrUpdate(User user)
        {
            return 0;
        }

        /// <summary>
        /// Ignores both ids and returns with no effect.
        /// </summary>
        public void Delete(int userId, int deletedBy)
        {
        }

        /// <summary>
        /// Returns null for every id, so callers must handle a missing User.
        /// </summary>
        public User Get(int userId)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty collection whatever the criteria, so callers must
        /// check before iterating.
        /// </summary>
        public EntityCollection<User> List(User creteria)
        {
            return null;
        }
    }

    /// <summary>
    /// Same shape as UserRepository, for UserRole.
    /// </summary>
    public class UserRoleRepository : RepositoryBase, IRepository<UserRole>
    {
        public UserRoleRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(UserRole obj)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public UserRole Get(int id)
        {
            return null;
        }

        public EntityCollection<UserRole> List(UserRole creteria)
        {
            return null;
        }
    }

    public class ResourceComponentRepository : RepositoryBase, IRepository<ResourceComponent>
    {
        public ResourceComponentRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(Entities.ResourceComponent obj)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public Entities.ResourceComponent Get(int userId)
        {
            return null;
        }

        public EntityCollection<Entities.ResourceComponent> List(Entities.ResourceComponent creteria)
        {
            return null;
        }
    }

    /// <summary>
    /// Same shape again, for VirtualMachine.
    /// </summary>
    public class VirtualMachineRepository : RepositoryBase, IRepository<VirtualMachine>
    {
        public VirtualMachineRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(Entities.VirtualMachine obj)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public Entities.VirtualMachine Get(int userId)
        {
            return null;
        }

        public EntityCollection<Entities.VirtualMachine> List(Entities.VirtualMachine creteria)
        {
            return null;
        }
    }

}
