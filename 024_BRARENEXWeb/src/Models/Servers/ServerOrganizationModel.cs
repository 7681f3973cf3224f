namespace BRARENEX.Web.Models.Servers
{
    /// <summary>
    /// A server role that hosts organizations: its server role id and its server's name.
    /// </summary>
    public class ServerOrganizationModel
    {
        public int ID { get; set; }

        public string ServerName { get; set; }
    }
}
