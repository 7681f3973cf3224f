/*
 * Returns a payment outcome to callers. Url, ResponseData and the Parameters pairs are serialized,
 * while PaymentID and TransactionDecline stay server-side through [IgnoreDataMember].
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Payments
{
    public class PaymentResponseDto : StatusDto
    {
        public string Url { get; set; }
        [IgnoreDataMember]
        public int PaymentID { get; set; }

        [IgnoreDataMember]
        public bool TransactionDecline { get; set; }
        public string ResponseData { get; set; }
        public IList<KeyValuePair<string, string>> Parameters { get; set; }

        /// <summary>
        /// The empty constructor leaves Parameters null.
        /// </summary>
        public PaymentResponseDto()
        {
        }
    }
}
