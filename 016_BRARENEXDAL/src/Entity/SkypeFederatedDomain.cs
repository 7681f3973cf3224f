using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entity
{
    /// <summary>
    /// A domain federated with a Skype for Business server role (table skypefederateddomain): the partner's
    /// domain, its access proxy and port, the role's endpoint it was added through and who added it.
    /// </summary>
    public class SkypeFederatedDomain
    {
        [Key]
        public int ApiFederatedDomainId { get; set; }
        public int AssocApiUserId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public string FederatedDomain { get; set; }
        public int ServerEndpointId { get; set; }
        public int ServerFarmId { get; set; }
        public int? Port { get; set; }
        public string ProxyFqdn { get; set; }
        public int SkypeServiceId { get; set; }
        public string SkypeAction { get; set; }
    }
}
