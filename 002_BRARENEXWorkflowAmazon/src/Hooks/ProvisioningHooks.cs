using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Amazon.Hooks
{
    /// <summary>
    /// The data the provisioning steps read: a unit of work for a user, and the repositories of
    /// the directory, VM guests, servers, their roles and bindings, tenant resources and system
    /// settings. The repositories read in the unit of work open in the current flow (the given
    /// one's once it is used, or the caller's), else each read in a scope of its own.
    /// </summary>
    public static class ProvisioningHooks
    {
        /// <summary>
        /// A unit of work for the given user; its scope opens on first use of its generic
        /// repository, so the reads below, which run in scopes of their own, leave it holding
        /// nothing. <paramref name="name"/> names the step the work is for.
        /// </summary>
        public static IUnitOfWork GetUnitOfWorkTxn(string name, int userId)
        {
            return new UnitOfWork { UserId = userId };
        }

        public static HookRepository<DirectoryServer> GetDirectoryRepository(IUnitOfWork uow)
        {
            return new HookRepository<DirectoryServer>();
        }

        public static HookRepository<VmGuest> GetVmGuestsRepository(IUnitOfWork uow)
        {
            return new HookRepository<VmGuest>();
        }

        public static HookRepository<ServerRoles> GetServerRolesRepository(IUnitOfWork uow)
        {
            return new HookRepository<ServerRoles>();
        }

        public static HookRepository<Servers> GetServersRepository(IUnitOfWork uow)
        {
            return new HookRepository<Servers>();
        }

        public static HookRepository<ServerBindings> GetServerBindingsRepository(IUnitOfWork uow)
        {
            return new HookRepository<ServerBindings>();
        }

        public static HookRepository<CTenantResource> GetCTenantResourceRepository(IUnitOfWork uow)
        {
            return new HookRepository<CTenantResource>();
        }

        public static HookRepository<SystemConfiguration> GetSystemConfigurationRepository(IUnitOfWork uow)
        {
            return new HookRepository<SystemConfiguration>();
        }
    }
}
