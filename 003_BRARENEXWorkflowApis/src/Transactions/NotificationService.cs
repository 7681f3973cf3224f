using System;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Managers.Databases.Repositories.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Tells users of the work done on their resources: each notice is a notification row that
    /// the message center lists.
    /// </summary>
    public class NotificationService
    {
        private readonly INoticesRepository _noticesRepository;

        public NotificationService(INoticesRepository noticesRepository)
        {
            _noticesRepository = noticesRepository;
        }

        /// <summary>
        /// A notice of a step of the work on the database, to its owner (the caller when it has
        /// none): the process and its status, with the message as its title.
        /// </summary>
        public void SendDatabaseNotification(Database database, NotificationParameters parameters, int apiUserId)
        {
            _noticesRepository.Add(new Notification
            {
                NotificationType = parameters.PCode,
                UserId = database.OwnerId > 0 ? database.OwnerId : apiUserId,
                Title = parameters.ProcessMessage + " (" + database.DatabaseName + ", " + parameters.ProcessStatus + ")",
                AddedBy = apiUserId,
                ModifiedBy = apiUserId,
                DateAdded = DateTime.Now
            });
        }
    }

    /// <summary>
    /// The step a notice tells of: the process, its status and message, and its playbook.
    /// </summary>
    public class NotificationParameters
    {
        public string ProcessStatus { get; set; }
        public string PCode { get; set; }
        public int? PlayBookId { get; set; }
        public string ProcessMessage { get; set; }
    }
}
