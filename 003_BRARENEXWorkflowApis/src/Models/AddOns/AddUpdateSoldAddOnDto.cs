/*
 * Request model for adding or updating the billing details of one sold add-on, picked by
 * SoldAddOnId.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
    public class AddUpdateSoldAddOnDto : StatusDto
    {
        public int SoldAddOnId { get; set; }
        public SoldAddOnBillingDetailDto BillingDetails { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps ApiUserId out of the serialized request and response.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
