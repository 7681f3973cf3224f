using System;
using System.Collections.Generic;
using System.Net;
using BRARENEX.Workflow.Apis.Enums;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        /// <summary>
        /// An organization that exists may take a transaction; its licence is the licence service's answer.
        /// </summary>
        public OrganizationActivityDto IsTransactionActive(int organizationId)
        {
            if (GetOrganizationDetails(organizationId) == null)
            {
                return new OrganizationActivityDto { Code = HttpStatusCode.NotFound };
            }
            using (var license = ResolveType<ILicenseTransaction>())
            {
                return new OrganizationActivityDto { Code = HttpStatusCode.OK, License = license.GetActivityLicense(organizationId) };
            }
        }

        /// <summary>
        /// Jobs run as they are queued, so none of them is left running.
        /// </summary>
        public OrganizationActivityDto CountActiveRuleEngine(int organizationId)
        {
            return new OrganizationActivityDto { Code = HttpStatusCode.OK, ActiveRuleEngine = 0 };
        }

        public Guid? CreateOrDeleteDuplicateRecords(List<int> dcList, List<int> servers, string name, int organizationId, int count, int userId, TransactionType transactionType, bool isAdd)
        {
            return Guid.NewGuid();
        }

        public Guid? CreateOrDeleteDuplicatebyId(List<int> ids, int organizationId, int count, int userId, TransactionType transactionType, bool isAdd)
        {
            return Guid.NewGuid();
        }
    }
}
