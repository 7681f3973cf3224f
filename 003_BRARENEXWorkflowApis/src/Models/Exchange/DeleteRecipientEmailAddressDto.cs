/*
 * Names one email address of a recipient to delete, plus the status fields inherited from
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class DeleteRecipientEmailAddressDto : StatusDto
    {
        public int RecipientId { get; set; }

        public string EmailAddress { get; set; }
    }
}
