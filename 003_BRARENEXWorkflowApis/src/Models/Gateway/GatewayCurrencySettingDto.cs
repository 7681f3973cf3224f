/*
 * Carries one gateway currency setting (currency id, exchange rate, multiplier) on top of
 * inherited StatsDto fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class GatewayCurrencySettingDto : StatsDto
    {
        [Required]
        public int GatewayCurrencyId { get; set; }

        public decimal ExchangeRate { get; set; }

        public decimal Multiplier { get; set; }

        /// <summary>
        /// Marked to be skipped by serializers that honor data-contract attributes.
        /// </summary>
        [IgnoreDataMember]
        public int PanelDefaultCurrencyId { get; set; }
    }
}
