/*
 * Carries a payment registration: target user, payment type, amount and cheque or bank details,
 * plus inherited StatusDto fields.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Payments
{
    public class RegisterPaymentsDto : StatusDto
    {
        /// <summary>
        /// Serializers that honor IgnoreDataMember skip ApiUserId and PaymentID, so a request body
        /// does not fill them.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int PaymentID { get; set; }
        public int UserId { get; set; }
        public int PaymentTypeId { get; set; }
        public decimal AmountToPay { get; set; }
        public string ChequeNo { get; set; }
        public string BankName { get; set; }
        public string AccountNo { get; set; }
        public string RoutingNo { get; set; }




    }
    
}
