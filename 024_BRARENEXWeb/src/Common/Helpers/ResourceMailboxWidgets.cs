using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The widgets of a resource mailbox's settings page: each reads its part of the mailbox from the back end
    /// into the page's data, under the widget's name, for the widget's view.
    /// </summary>
    public class ResourceMailboxWidgets
    {
        private readonly ViewDataDictionary _viewData;
        private readonly ExchangeResourceMailboxServiceClient _client = new ExchangeResourceMailboxServiceClient();

        public ResourceMailboxWidgets(ViewDataDictionary viewData)
        {
            _viewData = viewData;
        }

        public void ArchiveMbxSettingsWidget(int mailboxId) => _viewData[nameof(ArchiveMbxSettingsWidget)] = _client.GetArchiveMailboxSettings(mailboxId);
        public void MemberShipSettingsWidget(int mailboxId) => _viewData[nameof(MemberShipSettingsWidget)] = _client.GetMemberships(mailboxId, null);
        public void ResourceMbxGeneralPropertiesSettingsWidget(int mailboxId) => _viewData[nameof(ResourceMbxGeneralPropertiesSettingsWidget)] = _client.GetResourceMailboxGeneralPropertiesDetail(mailboxId);
        public void ResourceMbxAdvancePropertiesSettingsWidget(int mailboxId) => _viewData[nameof(ResourceMbxAdvancePropertiesSettingsWidget)] = _client.GetResourceMailboxAdvancedPropertiesDetails(mailboxId);
        public void ResourceMailboxEmailAddresses(int mailboxId) => _viewData[nameof(ResourceMailboxEmailAddresses)] = _client.GetResourceMailboxEmailAddresses(mailboxId);
        public void ResourceMailboxSendOnBehalfRecipients(int mailboxId) => _viewData[nameof(ResourceMailboxSendOnBehalfRecipients)] = _client.GetResourceMailboxSendOnBehalfRecipients(mailboxId);
        public void ResourceMailboxFullAccessPermissions(int mailboxId) => _viewData[nameof(ResourceMailboxFullAccessPermissions)] = _client.GetResourceMailboxFullAccessPermission(mailboxId);
        public void ResourceMailboxSendAsPermissions(int mailboxId) => _viewData[nameof(ResourceMailboxSendAsPermissions)] = _client.GetResourceMailboxSendAsPermission(mailboxId);
        public void ResourceMailboxAcceptedSenders(int mailboxId) => _viewData[nameof(ResourceMailboxAcceptedSenders)] = _client.GetResourceMailboxAcceptedSenders(mailboxId);
        public void ResourceMailboxRejectedSenders(int mailboxId) => _viewData[nameof(ResourceMailboxRejectedSenders)] = _client.GetResourceMailboxRejectedSenders(mailboxId);
        public void ResourceMailboxEmailForwarding(int mailboxId) => _viewData[nameof(ResourceMailboxEmailForwarding)] = _client.GetResourceMailboxEmailForwarding(mailboxId);
    }
}
