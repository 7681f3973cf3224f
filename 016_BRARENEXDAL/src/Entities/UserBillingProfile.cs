using System;
using System.ComponentModel.DataAnnotations;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A user's billing profile: the billing address and the card it pays with.
    /// </summary>
    public class UserBillingProfile : BusinessBaseObject
    {
        [Key]
        public int BillingProfileId { get; set; }

        public int UserId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string BillingAddress { get; set; }

        public string BillingCity { get; set; }

        public string State { get; set; }

        public int StateId { get; set; }

        public int Country { get; set; }

        public string ZipCode { get; set; }

        public string BillingPhone { get; set; }

        public string BillingFax { get; set; }

        public string BillingEmail { get; set; }

        public decimal CreditLimit { get; set; }

        public decimal DefaultDiscount { get; set; }

        public int CreditCardTypeId { get; set; }

        public string CreditCardNo { get; set; }

        public DateTime ExpireDate { get; set; }

        public string Cvv2 { get; set; }

        public int GatewayId { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsDefault { get; set; }

        public int? ModifiedBy { get; set; }
    }
}
