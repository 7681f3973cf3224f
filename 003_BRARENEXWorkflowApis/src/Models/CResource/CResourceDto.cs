/*
 * Describes a composite resource: its names, category, provider, sold-instance count, member
 * resources and components, and the providers it can be provisioned with, on top of the inherited
 * status fields. The owner, API user, component flag and quota-violation report carry
 * [IgnoreDataMember], so data-contract serialization leaves them out.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CResource
{
    public class CResourceDto : StatusDto
    {     
        public int CompositeResourceId { get;  set; }
        
        /// <summary>
        /// [Required] fails validation when DisplayName is null, empty or only whitespace;
        /// CategoryName below is checked the same way.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }

        public string SystemName { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [Required]
        public string CategoryName { get; set; }

        public string IaasRefId { get; set; }

        public string CategoryDisplayName { get; set; }

        public int ProviderId { get; set; }

        public string ProviderName { get; set; }

        public int SoldInstances { get; set; }

        public IList<CResourceResourceDto> Resources { get; set; }

        public IList<CResourceResourceComponentDto> ResourceComponents { get; set; }

        [IgnoreDataMember]
        public bool HasComponents { get; set; }

        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResource { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public string ResourceComponent { get; set; }
        public string ServerRoleTypes { get; set; }

        /// <summary>
        /// The providers the resource can be provisioned with.
        /// </summary>
        public BRARENEX.Workflow.Apis.Models.Providers.ProviderDto[] Providers { get; set; }
    }
}
