/*
 * Declares list, add, update, delete and detail calls for recurring durations. Lists are read per
 * owner and recurring type. The add returns a RecurringDurationDto, while update and delete answer
 * with a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IRecurringDurationsTransaction
    {
        RecurringDurationsDto GetRecurringDurationList(int ownerId, string recurringType);
        RecurringDurationDto AddRecurring(RecurringDurationDto recurringDuration);
        StatusDto UpdateRecurring(RecurringDurationDto recurringDuration);
        StatusDto DeleteRecurring(int recurringDurationId, int apiUserId);

        RecurringDurationDto GetRecurringDurationDetails(int recurringDurationId);
    }
}
