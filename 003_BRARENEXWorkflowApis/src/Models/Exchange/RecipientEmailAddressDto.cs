/*
 * One email address with an IsPrimary flag, plus the status fields inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class RecipientEmailAddressDto : StatusDto
    {
        public string EmailAddress { get; set; }

        public bool IsPrimary { get; set; }
    }
}
