using BRARENEX.Web.Messages;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The audit details of a change asked for in the panel.
    /// </summary>
    public static class AuditHelper
    {
        /// <summary>
        /// Who acts and on which organization, from the access info of the request.
        /// </summary>
        public static AuditInfo PopulateAuditInfo(AccessInfo accessInfo)
        {
            return new AuditInfo { UserId = accessInfo.UserId, UserName = accessInfo.UserName, OrganizationId = accessInfo.OrganizationId };
        }
    }
}
