using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A provider.
    /// </summary>
    public class Providers : BusinessBaseObject
    {
        public int ProviderId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public int PlatformId { get; set; }

        /// <summary>
        /// The server role the provider serves.
        /// </summary>
        public string RoleName { get; set; }

        public string ProviderType { get; set; }
    }
}
