using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A Skype server's resources in use, counted as users are enabled on it and removed (skypeserverusers).
    /// </summary>
    public partial class ServerResourcesReportTransaction
    {
        public void UpdateServerResource(int serverId, bool release)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<SkypeServerUsers>();
                var counts = repository.GetById(serverId) ?? repository.Insert(new SkypeServerUsers { ServerId = serverId });
                counts.UsedResources = release ? System.Math.Max(counts.UsedResources - 1, 0) : counts.UsedResources + 1;
                repository.Update(counts);
                scope.SaveChanges();
            }
        }
    }
}
