using System;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Jobs.ScheduledJobs
{
    /// <summary>
    /// The job that keeps the Skype users that are active: run on demand for a user just enabled, it counts the user
    /// as active from now.
    /// </summary>
    public class ActiveUsersJob
    {
        private readonly bool _onDemand;

        public ActiveUsersJob(bool onDemand)
        {
            _onDemand = onDemand;
        }

        /// <summary>
        /// Marks the user active (when run on demand).
        /// </summary>
        public void CreateUserOnDemand(int skypeUserId)
        {
            if (!_onDemand) return;
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<SkypeUser>();
                var user = repository.GetById(skypeUserId);
                if (user == null) return;
                user.IsActive = true;
                user.UpdatedDate = DateTime.Now;
                repository.Update(user);
                scope.SaveChanges();
            }
        }
    }
}
