/*
 * Declares Skype response queue calls: add, search, read details, delete, and read or update queue
 * properties. Adds return the queue DTO, and changes answer with a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISkypeQueueTransaction
    {
        SkypeQueueDto AddResponseQueue(SkypeQueueDto skypeQueueDto);

        SkypeQueueListDto ListSkypeQueues(SkypeQueueSearchDto searchDetails);

        SkypeQueueDto GetSkypeQueueDetails(int skypeQueueId);

        StatusDto DeleteSkypeQueue(SkypeQueueDeleteDto deleteSkypeQueue);

        SkypeQueueDto GetResponseQueueProperties(int queueId);

        StatusDto UpdateResponseQueueProperties(SkypeQueueDto skypeQueueDto);
    }
}
