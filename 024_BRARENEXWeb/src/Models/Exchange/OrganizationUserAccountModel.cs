namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A user account of an organization (a mailbox user) as the mailbox pages list it.
    /// </summary>
    public class OrganizationUserAccountModel
    {
        public int UserMailboxId { get; set; }

        public string UserName { get; set; }

        public string userTimeZone { get; set; }

        public string UserUPN { get; set; }
    }
}
