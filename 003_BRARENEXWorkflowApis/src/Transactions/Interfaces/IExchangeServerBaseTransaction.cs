using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Amazon.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The Exchange server of the organization a transaction works for, as its distribution-list calls
    /// reach it: a list is named by its identity (its record's id, or its address), its recipients by
    /// their distinguished names. A call the server refuses throws with the server's reason.
    /// </summary>
    public interface IExchangeServerBaseTransaction
    {
        ActiveDirectoryExchangeDistributionListDto NewDistributionList(string name, string alias, string organizationalUnit, string managerIdentity, string managerSamAccountName, string managerDisplayName, string managerSmtpAddress, bool mailEnabled, string primaryEmailAddress, string password, string groupScope, string groupType);
        void DeleteDistributionList(string identity);
        void AddMembersToDistributionList(string identity, List<ActiveDirectoryObject> members);
        void RemoveMembersFromDistributionList(string identity, List<ActiveDirectoryObject> members);
        void AddAdministratorsToDistributionList(string identity, List<string> administrators);
        void RemoveAdministratorsFromDistributionList(string identity, List<ActiveDirectoryObject> administrators);
        void AddAcceptedSendersDistributionList(string identity, List<ActiveDirectoryObject> senders);
        void RemoveAcceptedSendersDistributionList(string identity, List<ActiveDirectoryObject> senders);
        void AddRejectedSendersDistributionList(string identity, List<ActiveDirectoryObject> senders);
        void RemovedRejectedSendersDistributionList(string identity, List<ActiveDirectoryObject> senders);
        void AddSendOnBehalfToDistributionList(string identity, List<ActiveDirectoryObject> users);
        void RemovedSendOnBehalfToDistributionList(string identity, List<ActiveDirectoryObject> users);
        void AddSendAsPermissionDistributionList(string identity, string recipient, string user);
        void RemoveSendAsPermissionDistributionList(string identity, string recipient, string user);
        void AddEmailAddressesDistributionList(string identity, string emailAddress);
        void RemoveEmailAddressesDistributionList(string identity, string emailAddress);
        void SetPrimaryEmailAddressDistributionList(string identity, string emailAddress);
        void UpdateDistributionGroup(string identity, string name, string alias, string organizationalUnit, string displayName, string samAccountName, string nickName, string emailAddress, bool hiddenFromAddressLists, string password, int? maxSendSizeKB, int? maxReceiveSizeKB, bool mailEnabled);
        void UpdateSendToOriginator(string identity, bool value);
        void UpdateMessageCopyForSendOnBehalfEnabled(string identity, bool value);
        void UpdateMessageCopyForSendAsEnabled(string identity, bool value);
        void UpdateMessageCopyForSentToMemberEnabled(string identity, bool value);
        void UpdateMemberDepartRestriction(string identity, bool value);
        void UpdateRequireAllSendersAreAuthenticated(string identity, bool value);
        void UpdateReportToOriginatorEnabled(string identity, bool value);
        void UpdateReportToManagerEnabled(string identity, bool value);
        void UpdateSendOofMessageToOriginatorEnabled(string identity, bool value);
        void UpdateMessageApprovalEnabled(string identity, bool value);
        void UpdateBypassNestedModerationEnabled(string identity, bool value);
        void UpdateDisabledArchiveGuid(string identity, Guid value);
        void UpdateDisabledArchiveDatabase(string identity, string value);
        void UpdateArchiveDatabase(string identity, string value);
        void SetArchiveGuid(string identity, Guid value);
        void SetArchiveName(string identity, string value);
        void SetMaxReceiveSize(string identity, int sizeKB);
        void SetMaxSendSize(string identity, int sizeKB);
        void RemoveMaxReceiveSize(string identity);
        void RemoveMaxSendSize(string identity);
        void UpdateOutOfOfficeSubject(string identity, string value);
        void UpdateOutOfOfficeMessage(string identity, string value);
    }
}
