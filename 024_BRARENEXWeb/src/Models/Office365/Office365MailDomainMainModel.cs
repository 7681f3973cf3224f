using System.Collections.Specialized;

namespace BRARENEX.Web.Models.Office365
{
    /// <summary>
    /// The mail domains page of an Office 365 organization: the organization, the list's search and the filters the
    /// list is asked with (organizations included or left out, as JSON in IncludeOrg and ExcludeOrg).
    /// </summary>
    public class Office365MailDomainMainModel
    {
        public Office365MailDomainSearchModel SearchModel { get; set; }

        public int OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public NameValueCollection OrganizationAsignedList { get; set; }

        public NameValueCollection OrganizationUnassignedList { get; set; }

        public string IncludeOrg { get; set; }

        public string ExcludeOrg { get; set; }
    }
}
