/*
 * Contract giving an item's recurring billing durations by source item id, item type and owner id.
 */
using BRARENEX.Workflow.Apis.Models.BillingConfig;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IItemRecurringDurationsTransaction

    {
        ItemBillingDetailsDto GetItemRecurringDurations(int sourceItemId, string itemType, int ownerId);
    }
}
