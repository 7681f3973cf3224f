using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Managers.Databases.Repositories.Interfaces
{
    /// <summary>
    /// Where the notices to users are kept.
    /// </summary>
    public interface INoticesRepository
    {
        void Add(Notification notice);
    }
}
