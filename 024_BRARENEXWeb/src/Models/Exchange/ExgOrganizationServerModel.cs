namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// An Exchange server of the organization's server role, as the mailbox pages offer it.
    /// </summary>
    public class ExgOrganizationServerModel
    {
        public int ServerRoleId { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }
    }
}
