namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A field the mailbox list may be filtered by (its id and name).
    /// </summary>
    public class FilterType
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
