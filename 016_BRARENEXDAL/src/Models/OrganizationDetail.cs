namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// An organization as the Skype Online settings read it: its row of "organization", OrgCode
    /// being its system name.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("organization")]
    public class OrganizationDetail
    {
        public int OrganizationId { get; set; }

        public string SystemName { get; set; }

        public string OrgCode => SystemName;
    }
}
