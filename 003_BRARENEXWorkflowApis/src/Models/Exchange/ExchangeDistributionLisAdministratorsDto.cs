/*
 * Pairs a distribution list's id with its administrators, alongside the status fields inherited
 * from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeDistributionLisAdministratorsDto:StatusDto
    {
        public int ExchangeDistributionListId { get; set; }
        /// <summary>
        /// The list's administrators as recipients; nothing here initializes it, so it stays null
        /// until assigned.
        /// </summary>
        public IList<ExchangeRecipientDto> ExchangeRecipients { get; set; }
    }
}
