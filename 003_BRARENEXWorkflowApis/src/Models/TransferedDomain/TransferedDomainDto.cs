/*
 * Describes one domain transfer: its ids, order date and price, status, domain, registrant and
 * user, test and trade flags, name servers and EPP key. It also carries the StatusDto result
 * fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.TransferedDomain
{
    public class TransferedDomainDto : StatusDto
    {
        public int TransferId { get; set; }
        public int RegistrantId { get; set; }
        public int TransferOrderId { get; set; }
        public string TransferOrderDate { get; set; }
        public double TransferPrice { get; set; }
        public string Status { get; set; }
        public bool UseHostSettings { get; set; }
        public string DomainName { get; set; }
        public string RegistrantName { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public bool IsTest { get; set; }
        public bool Trade { get; set; }
        public string PNameServer { get; set; }
        public string SNameServer { get; set; }
        public string EPPKey { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps ApiUserId out when DataContract serializers or Json.NET write or
        /// read this object.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
