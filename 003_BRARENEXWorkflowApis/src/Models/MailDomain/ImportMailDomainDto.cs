/*
 * Request for importing several mail domains to one server and owner. The caller fills the
 * validated fields, and the IgnoreDataMember fields stay on the server side.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class ImportMailDomainDto : StatusDto
    {
        /// <summary>
        /// Required only rejects a null list, so an empty list passes.
        /// </summary>
        [Required]
        public IList<string> MailDomainNames { get; set; }

        /// <summary>
        /// An omitted int deserializes to 0, which this attribute is applied to catch.
        /// </summary>
        [NonZero]
        public int ServerId { get; set; }

        [NonZero]
        public int OwnerId { get; set; }

        /// <summary>
        /// Serializers that honour IgnoreDataMember skip these five fields, so server code must set
        /// them after binding.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int WebsiteId { get; set; }
        [IgnoreDataMember]
        public bool MailOnly { get; set; }
        [IgnoreDataMember]
        public string ProviderName { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
