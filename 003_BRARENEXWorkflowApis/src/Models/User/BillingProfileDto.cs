/*
 * Describes one user's billing profile: name, address and contact details, credit terms, card
 * data, payment gateway and custom fields, plus the status members inherited from StatusDto.
 * Validation attributes on the properties mark the required values and the allowed ranges.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class BillingProfileDto : StatusDto
    {
        public IList<UserCustomFieldDto> CustomFields { get; set; }

        public int BillingProfileId { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }

        [Required]
        public string FirstName { get; set; }

        [Required]
        public string LastName { get; set; }

        [Required]
        public string BillingAddress { get; set; }

        [Required]
        public string BillingCity { get; set; }

        [Required]
        public string State { get; set; }

        /// <summary>
        /// A non-nullable int always has a value, so Required would never fail here; NonZero is
        /// used instead, while StateId has no check.
        /// </summary>
        [NonZero]
        public int Country { get; set; }
        public int StateId { get; set; }

        [Required]
        public string ZipCode { get; set; }

        [Required]
        public string BillingPhone { get; set; }

        public string BillingFax { get; set; }

        [Required]
        [EmailAddress]
        public string BillingEmail { get; set; }

        [Range(0, Double.MaxValue)]
        public decimal CreditLimit { get; set; }

        /// <summary>
        /// Bounds are inclusive, so a discount of 12.5 or 100 passes and 100.01 fails.
        /// </summary>
        [Range(0, 100)]
        public decimal DefaultDiscount { get; set; }

        /// <summary>
        /// Only negative ids are rejected; 0 still passes this range.
        /// </summary>
        [Range(0, Int32.MaxValue)]
        public int CreditCardTypeId { get; set; }
        public string CreditCardType { get; set; }
        public string CreditCardNo { get; set; }
        public DateTime ExpireDate { get; set; }
        public string Cvv2 { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsDefault { get; set; }
        public string CustomFieldXml { get; set; }
        public string Flag { get; set; }

        /// <summary>
        /// Serializers that honour IgnoreDataMember skip this property, so it stays out of the
        /// serialized body.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public bool IsHtml { get; set; }
        public int GatewayId { get; set; }
        public string GatewayName { get; set; }
    }
}
