using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The hosting services (composite resource categories) of the panel and of its owners.
    /// </summary>
    public interface IHostingServicesRepository
    {
        /// <summary>
        /// The panel's services (owner 0) and the owner's, by name.
        /// </summary>
        HostingServicesDto FilterCriteria(HostingServiceSearchDto input);
    }

    public class HostingServicesRepository : IHostingServicesRepository
    {
        private readonly UnitOfWorkScope _scope;

        public HostingServicesRepository(UnitOfWorkScope scope)
        {
            _scope = scope;
        }

        public HostingServicesDto FilterCriteria(HostingServiceSearchDto input)
        {
            var ownerId = input == null ? 0 : input.OwnerId;
            var services = _scope.Repository<HostingService>().Where(s => s.OwnerId == 0 || s.OwnerId == ownerId)
                .OrderBy(s => s.DisplayName)
                .Select(s => new HostingServiceDto { HostingServiceId = s.HostingServiceId, SystemName = s.SystemName, DisplayName = s.DisplayName, Description = s.Description, ServerRole = s.ServerRole })
                .ToList();
            return new HostingServicesDto { HostingServices = services, TotalRecords = services.Count, IsSuccess = true };
        }
    }
}
