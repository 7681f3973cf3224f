/*
 * Carries the chosen mail domain's text, name and id, and the SpamExperts domain id, together with
 * the domain list shown by the enable form.
 */
namespace BRARENEX.Web.Models.Applications
{
    using MailDomain;
    using Shared;

    public class EnableSpamExpertsDomainModel : TemplateModel
    {
        public string MailDomain { get; set; }
        public string MailDomainName { get; set; }
        public int MailDomainId { get; set; }
        public int SpamExpertsDomainId { get; set; }
        /// <summary>
        /// The user's mail domains the form offers.
        /// </summary>
        public MailDomainsModel Domain { get; set; }
    }
}
