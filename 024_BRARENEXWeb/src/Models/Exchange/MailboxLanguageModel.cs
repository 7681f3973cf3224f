namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A language (culture) a mailbox may take: its LCID, name, description and culture name.
    /// </summary>
    public class MailboxLanguageModel
    {
        public int LcidId { get; set; }

        public string LcidName { get; set; }

        public string LcidDescription { get; set; }

        public string CultureInfoName { get; set; }
    }
}
