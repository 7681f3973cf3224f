// Stand-in for the Office 365 provisioning agent (see Office365AgentStandIn.cs), its Exchange Online public folders:
// each tenant's folders by path (name, display name, address when mail-enabled) with their settings, in memory. A
// folder is made once per path, mail-enabled (with an address) or mail-disabled, and its settings read; a folder the
// tenant has not is refused. No Microsoft service is reached.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        #region Public folders

        /// <summary>
        /// A public folder of a tenant and its settings.
        /// </summary>
        public class PublicFolder
        {
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public string EmailAddress { get; set; }
            public ExchAdvancePropertiesPDto Settings { get; set; } = new ExchAdvancePropertiesPDto();
        }

        private readonly Dictionary<string, Dictionary<string, PublicFolder>> _publicFolders = new Dictionary<string, Dictionary<string, PublicFolder>>();

        /// <summary>
        /// The tenant's public folders by their paths (the tenant must be kept).
        /// </summary>
        public Dictionary<string, PublicFolder> PublicFoldersOf(string customerId)
        {
            lock (_tenants)
            {
                CustomerOf(customerId);
                if (!_publicFolders.TryGetValue(customerId, out var folders))
                    _publicFolders[customerId] = folders = new Dictionary<string, PublicFolder>(StringComparer.OrdinalIgnoreCase);
                return folders;
            }
        }

        private PublicFolder PublicFolderOf(ExchangePFSettingPDto pfInfo)
        {
            return PublicFoldersOf(pfInfo?.CustomerId).TryGetValue(pfInfo.Path ?? string.Empty, out var folder)
                ? folder : throw new FaultException("There is no public folder " + pfInfo.Path + ".");
        }

        public StatusPDto CreatePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            lock (_tenants)
            {
                var folders = PublicFoldersOf(pfInfo?.CustomerId);
                if (string.IsNullOrEmpty(pfInfo.Path) || folders.ContainsKey(pfInfo.Path))
                    return Status(false, "The tenant has a public folder " + pfInfo.Path + " already, or no path was given.");
                folders[pfInfo.Path] = new PublicFolder { Name = pfInfo.Name, DisplayName = pfInfo.DisplayName, EmailAddress = pfInfo.EmailAddress };
                return Status(true, null);
            }
        }
        public Task<StatusPDto> CreatePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(CreatePublicFolder(pfInfo));

        public StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            lock (_tenants)
            {
                if (string.IsNullOrEmpty(pfInfo?.EmailAddress))
                    return Status(false, "No address was given.");
                PublicFolderOf(pfInfo).EmailAddress = pfInfo.EmailAddress;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> MailEnablePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(MailEnablePublicFolder(pfInfo));

        public StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            lock (_tenants)
            {
                PublicFolderOf(pfInfo).EmailAddress = null;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> MailDisablePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(MailDisablePublicFolder(pfInfo));

        public ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto pfInfo)
        {
            lock (_tenants)
            {
                return PublicFolderOf(pfInfo).Settings;
            }
        }
        public Task<ExchAdvancePropertiesPDto> GetPublicFolderSettingsAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderSettings(pfInfo));

        #endregion
    }
}
