using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Exchange mail contact.
    /// </summary>
    public class ExchangeMailContact : BusinessBaseObject
    {
        public int ExchangeMailContactId { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public string ContactName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string ExternalEmailAddress { get; set; }
        public string PrimaryEmailAddress { get; set; }
        public string DistinguishedName { get; set; }
        public bool HiddenFromAddressLists { get; set; }
        public bool IsDisabled { get; set; }
        public int MaximumRecipients { get; set; }
        public int MaxReceiveSize { get; set; }
        public int AddedBy { get; set; }
    }
}
