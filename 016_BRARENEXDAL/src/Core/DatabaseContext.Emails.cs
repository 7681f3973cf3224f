using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The repositories of the sent-mail log, in the ambient unit of work.
    /// </summary>
    public static partial class DatabaseContext
    {
        public static Repository<EmailType> EmailTypeRepository => Repository<EmailType>();

        public static EmailRepository EmailRepository => new EmailRepository(Scope);

        public static Repository<EmailsUserJoin> EmailsUserJoinRepository => Repository<EmailsUserJoin>();

        public static Repository<EmailsToAddress> EmailsToAddressRepository => Repository<EmailsToAddress>();

        public static Repository<Entities.User> UserRepository => Repository<Entities.User>();

        public static StatusRepository StatusRepository => new StatusRepository(Scope);

        public static Repository<Entities.EmailDeliverySettings> EmailDeliverySettingRepository => Repository<Entities.EmailDeliverySettings>();
    }

    /// <summary>
    /// The emails of the log, with the queue's reads: the emails not yet sent, oldest first.
    /// </summary>
    public class EmailRepository : Repository<Email>
    {
        public EmailRepository(UnitOfWorkScope scope) : base(scope)
        {
        }

        /// <summary>
        /// At most count of the emails not yet sent, oldest first.
        /// </summary>
        public IEnumerable<Email> Take(int count)
        {
            return Where(e => !e.Sent).OrderBy(e => e.DateAdded).ThenBy(e => e.EmailId).Take(count).ToList();
        }

        /// <summary>
        /// How many emails remain to be sent: the number to fetch (index 0) and the most to send
        /// in this run (index 1), both the count of the emails not yet sent.
        /// </summary>
        public List<int> GetEmailsRemaining()
        {
            var remaining = Where(e => !e.Sent).Count();
            return new List<int> { remaining, remaining };
        }
    }

    /// <summary>
    /// The status codes and their texts.
    /// </summary>
    public class StatusRepository : Repository<Status>
    {
        public StatusRepository(UnitOfWorkScope scope) : base(scope)
        {
        }

        /// <summary>
        /// The status texts the user is answered with (the same for every user).
        /// </summary>
        public IEnumerable<Status> Search(int apiUserId)
        {
            return GetAll();
        }
    }
}
