using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class SetRecipientPrimaryEmailAddressDto:StatusDto
    {
        public int RecipientId { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// The address as its local part (Address) in one of the organization's domains (Domain).
        /// </summary>
        public string Address { get; set; }
        public string Domain { get; set; }
        /// <summary>
        /// Not part of the serialized contract, so a client cannot supply it; it has to be set
        /// server-side before use.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
