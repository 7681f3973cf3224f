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

        /// <summary>
        /// The policy's name as the panel's forms post it.
        /// </summary>
        public string PolicyName { get => Name; set => Name = value; }

        /// <summary>
        /// The Exchange server role as the panel's forms post it.
        /// </summary>
        public int ServerType { get => ServerRoleId; set => ServerRoleId = value; }
    }
}
