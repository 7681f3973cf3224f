using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Enums;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// Whether the organization may take a transaction now (Code OK), with its licence.
        /// </summary>
        OrganizationActivityDto IsTransactionActive(int organizationId);

        /// <summary>
        /// How many of the organization's jobs are running.
        /// </summary>
        OrganizationActivityDto CountActiveRuleEngine(int organizationId);

        /// <summary>
        /// A new transaction id tracking a job on the named resource (null when none can be had).
        /// </summary>
        Guid? CreateOrDeleteDuplicateRecords(List<int> dcList, List<int> servers, string name, int organizationId, int count, int userId, TransactionType transactionType, bool isAdd);

        /// <summary>
        /// A new transaction id tracking a job on the resources with the ids (null when none can be had).
        /// </summary>
        Guid? CreateOrDeleteDuplicatebyId(List<int> ids, int organizationId, int count, int userId, TransactionType transactionType, bool isAdd);
    }
}
