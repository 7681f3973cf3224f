namespace BRARENEX.DAL
{
    /// <summary>
    /// A machine of a user (table virtualmachine) as the suspend/resume cascade reads it: its server, its id
    /// and its platform (VirtualMachineType).
    /// </summary>
    public class tbl_LiveMachines
    {
        public int ServerId { get; set; }
        public int AmazonResourceId { get; set; }
        public int VMType { get; set; }
    }

    /// <summary>A server of an owner (table servers): its id and address.</summary>
    public class usp_GetOwnersServers_Result
    {
        public int Id { get; set; }
        public string IpAddress { get; set; }
    }

    /// <summary>A user below a parent in the owner hierarchy (table user).</summary>
    public class usp_GetChildUsers_Result
    {
        public int Id { get; set; }
    }

    /// <summary>The disabled flag of a user (table user), as an update by id sets it.</summary>
    public class tbl_Users
    {
        public int Id { get; set; }
        public int? IsDisabled { get; set; }
    }

    /// <summary>A user's stored Exchange mailbox state (table exgmailbox).</summary>
    public class tbl_Mailboxes
    {
        public bool IsActive { get; set; }
        public int MailboxSize { get; set; }
        public int ArchiveSize { get; set; }
    }

    /// <summary>An Office 365 subscription of an organization (table o365subscription) with its tenant's admin account and domain.</summary>
    public class usp_GetO365Subscription_Result
    {
        public int Id { get; set; }
        public string AdminEmail { get; set; }
        public string DecryptedAdminPassword { get; set; }
        public string Domain { get; set; }
    }

    /// <summary>An Office 365 user of an organization (table o365user) and its domain.</summary>
    public class usp_GetOrganizationUsers_Result
    {
        public int Id { get; set; }
        public string Domain { get; set; }
    }
}
