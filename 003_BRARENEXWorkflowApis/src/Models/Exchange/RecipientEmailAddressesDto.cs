using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class RecipientEmailAddressesDto : StatusDto
    {
        public IList<RecipientEmailAddressDto> EmailAddresses { get; set; }

        /// <summary>
        /// Names the recipient that owns every address in this list.
        /// </summary>
        public int RecipientId { get; set; }
    }
}
