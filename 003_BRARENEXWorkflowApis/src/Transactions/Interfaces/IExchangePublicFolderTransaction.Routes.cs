using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// What the public folder routes ask besides the folder calls: the search, whether a folder is
    /// a user's, and the addresses the folder's forwarding and send-as rights name.
    /// </summary>
    public partial interface IExchangePublicFolderTransaction
    {
        bool IsPart(int publicFolderId, int userId);

        PublicFolderSearchResults SearchPublicFolders(int pageNumber, int pageSize, Expression<Func<ExchangePublicFolder, bool>> whereClause,
            Expression<Func<ExchangePublicFolder, string>> orderByClause, BRARENEX.DAL.Models.Common.SortOrder sortOrder);

        List<string> GetUserAndGroupMembershipSmtps(int publicFolderId, string accessRight);

        string GetContactSMTPAddress(int contactId);

        string GetContactExternalSMTPAddress(int contactId, int exchangeServerId);

        WorkflowUserDto GetWorkFlowUser(int userId);

        string GetMailBoxSmtp(int mailboxId);

        ExchangePublicFolderDto GetPublicFolderInternalId(int publicFolderId);
    }
}
