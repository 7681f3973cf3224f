/*
 * Declares a transaction class built on TransactionBase that implements
 * IConsumedRes2SoldPlanTransaction, adding no public members of its own.
 */
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ConsumedRes2SoldPlanTransaction : TransactionBase, IConsumedRes2SoldPlanTransaction
    {
        private void MapWorkOrderAppliances()
        {
        }
    }
}
