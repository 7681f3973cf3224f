namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A server the organization's mailboxes may be placed on, as the add-mailbox page lists it.
    /// </summary>
    public class sGlobalServerModel
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }
    }
}
