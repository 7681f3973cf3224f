using System;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The background task's queue of Exchange Online work on resource mailboxes: a message is taken and done in the
    /// organization's tenant after the call that queued it has returned, and the stored rows it names are finished.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        void StartBackgroundTaskMessageQueue(OrgDataPush message);

        void StartBackgroundTaskMessageQueue(NotificationCreationMessage message);

        void StartBackgroundTaskMessageQueue(ResourceMailboxOsInvokeList message);

        /// <summary>
        /// Calls the tenant of the organization about one of its mailboxes (the settings come filled with the
        /// tenant); a refusal is raised as an HCException with the agent's message.
        /// </summary>
        void ChangeOffice365Mailbox(int organizationId, ExchangeMailboxSettingsPDto mailbox, Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.StatusPDto> change);

        T ReadOffice365Mailbox<T>(int organizationId, ExchangeMailboxSettingsPDto mailbox, Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, T> read);
    }
}
