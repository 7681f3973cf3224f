using BRARENEX.Common;
using BRARENEX.Web.Models.Office365;

namespace BRARENEX.Web.Messages
{
    /// <summary>
    /// Who acts and on which organization (the signed-in user, the page's organization).
    /// </summary>
    public class AccessInfo
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public int OrganizationId { get; set; }
    }

    /// <summary>
    /// Who asked for a change, for the audit trail.
    /// </summary>
    public class AuditInfo
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public int OrganizationId { get; set; }
    }

    /// <summary>
    /// A subscription to add to an organization.
    /// </summary>
    public class AddSubscriptionRequest
    {
        public Office365SubscriptionsModel Subscription { get; set; }

        public AuditInfo AuditInfo { get; set; }
    }

    /// <summary>
    /// A subscription to change: its quantity, or (Quantity left 0) its activation status.
    /// </summary>
    public class EditSubscriptionRequest
    {
        public Office365SubscriptionsModel Subscription { get; set; }

        public AuditInfo AuditInfo { get; set; }
    }

    /// <summary>
    /// The back end's answer to a subscription change.
    /// </summary>
    public class SubscriptionResponse
    {
        public ActionStatus Status { get; set; }

        public string Message { get; set; }
    }
}
