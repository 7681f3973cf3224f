namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A kind of resource mailbox (its MailboxType) as a picker offers it.
    /// </summary>
    public class ResourceMailboxTypeModel
    {
        public string Key { get; set; }
        public string ResourceMailboxTypeText { get; set; }
    }
}
