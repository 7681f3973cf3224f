/*
 * Body for updating a composite resource, combining its own fields with the resources and
 * component values it holds.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CResource
{
    public class UpdateCResourceDto : StatusDto
    {
        public int CompositeResourceId { set; get; }

        /// <summary>
        /// DataAnnotations validation fails when DisplayName is null, empty or only whitespace.
        /// </summary>
        [Required]
        public string DisplayName { set; get; }

        public string SystemName { set; get; }

        /// <summary>
        /// IgnoreDataMember keeps this and the other marked properties out of messages for
        /// serializers that honor it.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { set; get; }

        public string CategoryName { set; get; }

        public string IaasRefId { set; get; }

        public string CategoryDisplayName { set; get; }

        public string ProviderName { set; get; }

        public int SoldInstances { set; get; }

        public IList<CResourceResourceDto> Resources { set; get; }

        public IList<CResourceResourceComponentDto> ResourceComponents { set; get; }

        [IgnoreDataMember]
        public bool HasComponents { set; get; }

        /// <summary>
        /// Being ignored, this ResourceQtyViolationReportDto is not written out when the object is
        /// serialized.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResource { set; get; }

        [IgnoreDataMember]
        public int ApiUserId { set; get; }
    }
}
