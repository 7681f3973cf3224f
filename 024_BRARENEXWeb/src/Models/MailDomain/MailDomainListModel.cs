namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// The mail domains page: the website and user its list is narrowed to (StringConstants'
    /// AllWebsites and AllUsers when it is not).
    /// </summary>
    public class MailDomainListModel
    {
        public string WebsiteName { get; set; }
        public string UserName { get; set; }
    }
}
