namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// An organization as the mailbox pages read it: its id, its name and its Office 365 (MSOL) id
    /// ("" when it has none).
    /// </summary>
    public class OfficeOrganizationModel
    {
        public int OrgListofficeOrganizationId { get; set; }

        public string OrgListTenantName { get; set; }

        public string OrgListMSOLOrganizationId { get; set; }

        public bool IsOffice365 { get; set; }
    }
}
