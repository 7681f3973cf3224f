using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Exchange Online distribution list of an Office 365 organization: its names, address, object id in the
    /// tenant, administrator and who added it.
    /// </summary>
    public class Office365DistributionList
    {
        [Key]
        public int Office365DistributionListId { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public string DisplayName { get; set; }
        public string Alias { get; set; }
        public string EmailAddress { get; set; }
        public string ObjectId { get; set; }
        public string ListAdmin { get; set; }
        public int AddedBy { get; set; }
        public DateTime AddedOn { get; set; }
    }
}
