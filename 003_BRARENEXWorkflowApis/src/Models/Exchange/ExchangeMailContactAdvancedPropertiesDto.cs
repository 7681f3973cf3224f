/*
 * Holds one mail contact's advanced settings, found by ExchangeMailContactId: display name,
 * external address, address-list visibility and recipient and receive-size limits, plus
 * StatusDto's inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailContactAdvancedPropertiesDto : StatusDto
    {
        public int ExchangeMailContactId { get; set; }

        public string DisplayName { get; set; }

        public string ExternalEmailAddress { get; set; }

        public bool HiddenFromAddressLists { get; set; }

        public int MaximumRecipients { get; set; }

        public int MaxReceiveSize { get; set; }
    }
}
