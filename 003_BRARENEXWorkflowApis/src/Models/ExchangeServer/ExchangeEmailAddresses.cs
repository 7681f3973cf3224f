using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class UserMailboxEmailAddressDto : StatusDto
    {
        public string EmailAddress { get; set; }
        /// <summary>
        /// Defaults to false, so an address sent without this flag is read as a secondary address.
        /// </summary>
        public bool IsPrimary { get; set; } = false;
    }

    public class UserMailboxEmailAddressesDto : StatusDto
    {
        /// <summary>
        /// Every entry belongs to the mailbox given by MailboxId.
        /// </summary>
        public IList<UserMailboxEmailAddressDto> EmailAddresses { get; set; }
        public int MailboxId { get; set; }
    }

    public class AddUserMailboxEmailAddressDto : StatusDto
    {
        public int MailboxId { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// The mailbox's user name and the address the route works on (the same as EmailAddress).
        /// </summary>
        public string Username { get; set; }
        public string Email { get { return EmailAddress; } set { EmailAddress = value; } }
        /// <summary>
        /// The kind of address (SMTP).
        /// </summary>
        public string EmailType { get; set; } = "SMTP";

        /// <summary>
        /// Whether the address becomes the mailbox's primary one.
        /// </summary>
        public bool IsPrimaryAddress { get; set; }
    }

    public class DeleteUserMailboxEmailAddressDto : StatusDto
    {
        public int MailboxId { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// The mailbox's user name and the address the route works on (the same as EmailAddress).
        /// </summary>
        public string Username { get; set; }
        public string Email { get { return EmailAddress; } set { EmailAddress = value; } }
    }

    /// <summary>
    /// Request that makes an existing address primary; the address is given as a string.
    /// </summary>
    public class SetPrimaryEmailAddressDto : StatusDto
    {
        public int MailboxId { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// The mailbox's user name and the address the route works on (the same as EmailAddress).
        /// </summary>
        public string Username { get; set; }
        public string Email { get { return EmailAddress; } set { EmailAddress = value; } }
    }
}
