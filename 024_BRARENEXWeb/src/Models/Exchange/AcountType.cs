namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The kind of account of a mailbox's user (its id and name), as the general properties page shows it.
    /// </summary>
    public class AcountType
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
