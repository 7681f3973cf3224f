namespace BRARENEX.Web.Models.Applications
{
    using MailDomain;
    using Shared;

    /// <summary>
    /// The spam filter's domain page: the user's mail domains to choose from.
    /// </summary>
    public class SpamExpertsIndexModel : TemplateModel
    {
        public MailDomainsModel DomainList { get; set; }
    }
}
