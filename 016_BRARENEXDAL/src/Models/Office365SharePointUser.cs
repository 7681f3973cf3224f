namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// An Office 365 user added to a SharePoint Online site of its organization, in one of the site's groups.
    /// </summary>
    public class Office365SharePointUser
    {
        public int Id { get; set; }

        public int OrganizationId { get; set; }

        public int SiteId { get; set; }

        public string SiteUrl { get; set; }

        public int Office365UserId { get; set; }

        public string UserName { get; set; }

        public string DisplayName { get; set; }

        public string GroupName { get; set; }

        public int OwnerId { get; set; }

        public int AddedBy { get; set; }
    }
}
