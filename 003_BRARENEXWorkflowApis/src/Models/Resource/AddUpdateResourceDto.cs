/*
 * Request body for adding or updating a resource, with status fields inherited from StatusDto and
 * nested default setup and recurring prices.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Resource
{
    public class AddUpdateResourceDto : StatusDto
    {
        public int ResourceId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Platform { get; set; }
        public string Decription { get; set; }

        /// <summary>
        /// Marked IgnoreDataMember, as is ApiUserId, so serializers that honour it, Json.NET
        /// included, skip it.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        /// <summary>
        /// Required cannot reject an omitted int, which binds as 0; NonZero accompanies it on this
        /// field.
        /// </summary>
        [NonZero]
        [Required]
        public int DefaultUnit { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public ResourceBillingDetailsDto BillingDetails { get; set; }
        public bool IsComposite { get; set; }
    }

    public class ResourceBillingDetailsDto
    {
        public int ItemRecurringDurationId { get; set; }
        public decimal DefaultSetupPrice { get; set; }
        public decimal DefaultRecurringPrice { get; set; }
        public int RecurringDurationId { get; set; }
    }
}
