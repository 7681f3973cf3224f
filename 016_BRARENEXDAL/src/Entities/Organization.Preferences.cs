using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An organization's storage limit (GB) and the preferences it set for its recipients.
    /// </summary>
    public partial class Organization
    {
        public int StorageLimit { get; set; }

        [NotMapped]
        public OrganizationPreferences OrganizationPreferences { get; set; }
    }

    /// <summary>
    /// The percentages of its storage limit an organization's public folders warn at, stop sending
    /// at, and stop sending and receiving at; none set: the defaults.
    /// </summary>
    public class OrganizationPreferences
    {
        [Key]
        public int OrganizationId { get; set; }
        public int? ExchPublicFolderQuotaWarning { get; set; }
        public int? ExchPublicFolderQuotaSend { get; set; }
        public int? ExchPublicFolderQuotaSendreceive { get; set; }

        /// <summary>
        /// The page size the organization's lists are searched with when a search names none; none set: the panel's.
        /// </summary>
        public int? PageSize { get; set; }
    }
}
