/*
 * Pairs one mail contact's ExchangeMailContactId with its general profile, plus the status fields
 * inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailContactGeneralPropertiesDto : StatusDto
    {
        public int ExchangeMailContactId { get; set; }

        public UserGeneralProfileDto GeneralProfile { get; set; }
    }
}
