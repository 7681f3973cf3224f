using System;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// A domain whose users an Office 365 organization's Skype Online users may talk to (federation).
    /// </summary>
    public class SkypeOnlineAllowedDomain
    {
        public int Id { get; set; }

        public int OrgId { get; set; }

        public string Domain { get; set; }

        public int CreatedByUserId { get; set; }

        public int ModifiedByUserId { get; set; }

        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// The organization of the row, read in the scope that is open.
        /// </summary>
        public OrganizationDetail OrganizationDetail => UnitOfWorkScope.Current?.Repository<OrganizationDetail>().GetById(OrgId);
    }
}
