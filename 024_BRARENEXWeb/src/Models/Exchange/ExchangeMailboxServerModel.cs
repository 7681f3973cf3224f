namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// An Exchange mailbox server as the configuration pages pick it (ID is its Exchange server role).
    /// </summary>
    public class ExchangeMailboxServerModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int ServerTypeId { get; set; }
        public int? ParentServerId { get; set; }
        public int? AppParentServerId { get; set; }
        public string EnvironmentRole { get; set; }
        public bool IsMailboxServerOnly { get; set; }
    }
}
