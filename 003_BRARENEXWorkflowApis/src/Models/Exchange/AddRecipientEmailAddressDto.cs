using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class AddRecipientEmailAddressDto : StatusDto
    {
        /// <summary>
        /// Identifies the recipient the address is added to.
        /// </summary>
        public int RecipientId { get; set; }

        public string EmailAddress { get; set; }
        /// <summary>
        /// The address as its local part (Address) in one of the organization's domains (Domain).
        /// </summary>
        public string Address { get; set; }
        public string Domain { get; set; }
    }
}
