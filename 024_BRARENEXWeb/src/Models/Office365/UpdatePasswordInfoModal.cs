namespace BRARENEX.Web.Models.Office365
{
    /// <summary>
    /// Where a new Office 365 tenant was made: its server's location, its default domain and its company.
    /// </summary>
    public class UpdatePasswordInfoModal
    {
        public string Location { get; set; }
        public string Office365DefaultDomain { get; set; }
        public int CompanyId { get; set; }
    }
}
