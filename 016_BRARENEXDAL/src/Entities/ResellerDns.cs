using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A reseller's DNS settings: the name servers and the contact address its customers' zones get.
    /// </summary>
    public class ResellerDns : BusinessBaseObject
    {
        public int Id { get; set; }

        public int OwnerId { get; set; }

        public string Ns1 { get; set; }

        public string Ns2 { get; set; }

        public string NameServer3 { get; set; }

        public string NameServer4 { get; set; }

        public string EmailAddress { get; set; }

        public DateTime ModifiedDate { get; set; }

        public int ModifiedBy { get; set; }
    }
}
