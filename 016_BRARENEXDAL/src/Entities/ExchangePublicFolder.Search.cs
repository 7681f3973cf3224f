using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The resource a folder is recorded under, and what a public folder search reads of a folder
    /// besides its row: whether it takes mail, the
    /// Exchange server (role) of its organization, and the users its organization belongs to.
    /// </summary>
    public partial class ExchangePublicFolder
    {
        /// <summary>
        /// The workflow resource the folder is recorded under.
        /// </summary>
        public System.Guid ResourceId { get; set; }

        [NotMapped]
        public bool IsEnabled { get => IsMailEnabled; set => IsMailEnabled = value; }

        [NotMapped]
        public PublicFolderExchangeServer ExchangeServer { get; set; }

        [NotMapped]
        public List<UserOrganization> UserOrganizations { get; set; }
    }

    /// <summary>
    /// The Exchange server role a folder's organization is on (Id: the role).
    /// </summary>
    public class PublicFolderExchangeServer
    {
        public int Id { get; set; }
        public int OrganizationId { get; set; }
        public Organization Organization { get; set; }
    }

    /// <summary>
    /// A user an organization belongs to: its owner, or an account above the owner (0: the host
    /// acting without the owner condition).
    /// </summary>
    public class UserOrganization
    {
        public int UserId { get; set; }
        public int OrganizationId { get; set; }
    }
}
