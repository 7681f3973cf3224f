using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// One of an organization's email domains (exchangemaildomain): its id and name.
    /// </summary>
    public class OrganizationEmailDomainDto : StatusDto
    {
        public int MailDomainId { get; set; }
        public int OrganizationId { get; set; }
        public string Name { get; set; }
        public bool IsPrimary { get; set; }
    }

    /// <summary>
    /// The preferences an organization set for its lists: the page size a search that names none gets.
    /// </summary>
    public class OrganizationPreferenceDto : StatusDto
    {
        public int OrganizationId { get; set; }
        public int PageSize { get; set; }
    }
}
