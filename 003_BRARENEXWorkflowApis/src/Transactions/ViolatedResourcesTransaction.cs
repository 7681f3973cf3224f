/*
 * Declares a transaction class that derives from TransactionBase and implements
 * IViolatedResourcesTransaction, offering one method that takes a ViolatedResourceDto and returns
 * one, and one that takes a ViolatedResourcesSearchDto and returns a ViolatedResourcesDto.
 */
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.DAL;
using System.Data.SqlClient;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ViolatedResourcesTransaction : TransactionBase, IViolatedResourcesTransaction
    {
        public ViolatedResourceDto AddViolatedResource(ViolatedResourceDto violatedResource)
        {
            return null;
        }

        public ViolatedResourcesDto GetViolatedResources(ViolatedResourcesSearchDto resourcesSearch)
        {
            return null;
        }
    }
}
