/*
 * Describes one add-on resource in a sale, with its quantity, composite and automatic flags and
 * billing details, and inherits from StatusDto.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
   
    public class AddOnResourcesDto : StatusDto
    {
        public int ResourceId { get; set; }
        /// <summary>
        /// Quantity carries both the NonZero and Required validation attributes.
        /// </summary>
        [NonZero]
        [Required]
        public int Quantity { get; set; }
        public bool IsComposite { get; set; } = true;
        /// <summary>
        /// IgnoreDataMember keeps IsAutomatic out of serialized payloads, so it keeps its default
        /// of true unless code sets it.
        /// </summary>
        [IgnoreDataMember]
        public bool IsAutomatic { get; set; } = true;
        public SoldAddOnBillingDetailDto BillingDetails { get; set; }
    }
}
