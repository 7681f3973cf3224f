using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL
{
    /// <summary>
    /// An email the panel sent or has queued (the sent-mail log): its type, its main recipient and
    /// content, whether and when it was sent. The type, the sender and the further recipients are
    /// read when asked for, in the current unit of work or a short one.
    /// </summary>
    public class Email
    {
        public int EmailId { get; set; }

        public int EmailTypeId { get; set; }

        public int EmailTemplateId { get; set; }

        public int OwnerId { get; set; }

        public string ToAddress { get; set; }

        public string FromEmailAddress { get; set; }

        public string CcAddress { get; set; }

        public string BccAddress { get; set; }

        public string EMailSubject { get; set; }

        public string EmailBody { get; set; }

        public bool Sent { get; set; }

        public DateTime? DateSent { get; set; }

        public DateTime DateAdded { get; set; }

        public int RetryCount { get; set; }

        public string EmailErrorDescription { get; set; }

        public int AddedByUserId { get; set; }

        public int AddedByContactId { get; set; }

        public int AffectedUserId { get; set; }

        public int AffectedContactId { get; set; }

        public EmailType EmailType
        {
            get { return new UnitOfWork().FindBy<EmailType>(t => t.EmailTypeId == EmailTypeId).FirstOrDefault(); }
        }

        /// <summary>
        /// The user whose mail this is (the owner).
        /// </summary>
        public Entities.User FromUser
        {
            get { return new UnitOfWork().FindBy<Entities.User>(u => u.UserId == OwnerId).FirstOrDefault(); }
        }

        public IList<EmailsUserJoin> EmailsUserJoins
        {
            get { return new UnitOfWork().FindBy<EmailsUserJoin>(j => j.EmailId == EmailId); }
        }

        public IList<EmailsToAddress> EmailsToAddresses
        {
            get { return new UnitOfWork().FindBy<EmailsToAddress>(a => a.EmailId == EmailId); }
        }
    }
}
