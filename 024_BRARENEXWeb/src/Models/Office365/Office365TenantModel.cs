namespace BRARENEX.Web.Models.Office365
{
    /// <summary>
    /// An Office 365 tenant an organization's item can be made in.
    /// </summary>
    public class Office365TenantModel
    {
        public int Office365TenentId { get; set; }
        public string Office365TenentName { get; set; }
    }
}
