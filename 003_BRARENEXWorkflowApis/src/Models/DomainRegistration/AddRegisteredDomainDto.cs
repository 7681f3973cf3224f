/*
 * Request and result shape for adding a registered domain, with credentials, TLD and a string
 * result list alongside the StatusDto members.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    public class AddRegisteredDomainDto : StatusDto
    {
        public int RegistrantId { get; set; }
        public int RegistrationId { get; set; }

        /// <summary>
        /// Required only takes effect where data-annotation validation runs; the class itself never
        /// checks it.
        /// </summary>
        [Required]
        public string DomainName { get; set; }

         /// <summary>
         /// Serializers that honour IgnoreDataMember, such as DataContractSerializer, skip
         /// ApiUserId on both read and write.
         /// </summary>
         [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int UserId { get; set; }
        public string UserPassword { get; set; }
        public string Tld { get; set; }
        public List<string> ResultCollection { get; set; }
    }
}
