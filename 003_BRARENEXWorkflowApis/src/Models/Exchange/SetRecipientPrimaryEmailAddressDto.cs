using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class SetRecipientPrimaryEmailAddressDto:StatusDto
    {
        public int RecipientId { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Not part of the serialized contract, so a client cannot supply it; it has to be set
        /// server-side before use.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
