namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// The Skype Online details kept for an Office 365 organization.
    /// </summary>
    public class OrganizationSkypeDetail
    {
        public int Id { get; set; }

        public int OrgId { get; set; }
    }
}
