using System;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// The Skype Online policy of an Office 365 organization: its federation mode.
    /// </summary>
    public class OrganizationSkypeOnlinePolicyDetail
    {
        public int Id { get; set; }

        public int OrgId { get; set; }

        public string FederationMode { get; set; }

        public bool AllowFederatedUsers { get; set; }

        public bool AllowPublicUsers { get; set; }

        public int ModifiedByUserId { get; set; }

        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// The organization of the row, read in the scope that is open.
        /// </summary>
        public OrganizationDetail OrganizationDetail => UnitOfWorkScope.Current?.Repository<OrganizationDetail>().GetById(OrgId);
    }
}
