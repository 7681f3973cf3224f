using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Amazon.Hooks
{
    /// <summary>
    /// The data the provisioning steps read: a unit of work for a user, and the repositories of
    /// the directory, VM guests, servers, their roles and bindings, tenant resources and system
    /// settings in it.
    /// </summary>
    public static class ProvisioningHooks
    {
        /// <summary>
        /// Opens a unit of work (a new scope: its own connection and transaction, or the current
        /// one's when a scope is already open) for the given user; disposing it ends the scope.
        /// <paramref name="name"/> names the step the work is for.
        /// </summary>
        public static IUnitOfWork GetUnitOfWorkTxn(string name, int userId)
        {
            return new UnitOfWork(new UnitOfWorkScope()) { UserId = userId };
        }

        public static HookRepository<DirectoryServer> GetDirectoryRepository(IUnitOfWork uow)
        {
            return new HookRepository<DirectoryServer>(uow.GenericRepository<DirectoryServer>());
        }

        public static HookRepository<VmGuest> GetVmGuestsRepository(IUnitOfWork uow)
        {
            return new HookRepository<VmGuest>(uow.GenericRepository<VmGuest>());
        }

        public static HookRepository<ServerRoles> GetServerRolesRepository(IUnitOfWork uow)
        {
            return new HookRepository<ServerRoles>(uow.GenericRepository<ServerRoles>());
        }

        public static HookRepository<Servers> GetServersRepository(IUnitOfWork uow)
        {
            return new HookRepository<Servers>(uow.GenericRepository<Servers>());
        }

        public static HookRepository<ServerBindings> GetServerBindingsRepository(IUnitOfWork uow)
        {
            return new HookRepository<ServerBindings>(uow.GenericRepository<ServerBindings>());
        }

        public static HookRepository<CTenantResource> GetCTenantResourceRepository(IUnitOfWork uow)
        {
            return new HookRepository<CTenantResource>(uow.GenericRepository<CTenantResource>());
        }

        public static HookRepository<SystemConfiguration> GetSystemConfigurationRepository(IUnitOfWork uow)
        {
            return new HookRepository<SystemConfiguration>(uow.GenericRepository<SystemConfiguration>());
        }
    }
}
