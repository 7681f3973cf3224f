#pragma warning disable 1591

namespace BRARENEX.Web.Models.ExchangeServer
{
    /// <summary>
    /// Names the default mobile-mail sync policy for one server role.
    /// </summary>
    public class DefaultActiveSyncPolicyModel
    {
        public string Name { get; set; }
        public int ServerRoleId { get; set; }
    }
}
