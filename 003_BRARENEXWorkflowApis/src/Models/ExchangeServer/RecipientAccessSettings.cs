using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// A delegate of a mailbox: its address and resource, the permission it holds, and what its
    /// link's relationship row adds (the target it names, the groups denied send-as and
    /// send-on-behalf; null when the link has no such row).
    /// </summary>
    public class RecipientAccessSettings
    {
        public string Email { get; set; }
        public RecipientListPermissionTypes Permission { get; set; }
        public int ResourceId { get; set; }
        public int? TargetResourceId { get; set; }
        public string DeniedSendAsGroups { get; set; }
        public string DeniedSendOnBehalfGroups { get; set; }
        public int? TargetResourceRelationshipId { get; set; }
    }
}
