using System;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The organization as its Skype users know it: the id its users' licences are kept under and its SIP domain.
    /// </summary>
    public partial class Organization
    {
        public Guid OrganizationObjectGuid { get; set; }

        public string OrganizationSipDomain { get; set; }
    }
}
