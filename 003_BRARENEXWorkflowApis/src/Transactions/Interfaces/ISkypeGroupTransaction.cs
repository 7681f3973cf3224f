using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for Skype for Business response groups.
    /// </summary>
    public interface ISkypeGroupTransaction
    {
        SkypeGroupDto AddResponseGroup(SkypeGroupDto skypeGroupDto);

        SkypeGroupListDto ListSkypeGroups(SkypeGroupSearchDto searchDetails);

        SkypeGroupDto GetSkypeGroupDetails(int skypeGroupId);

        StatusDto DeleteSkypeGroup(SkypeGroupDeleteDto deleteSkypeGroup);

        /// <summary>
        /// Group properties read and update use groupId, distinct from the record id used by
        /// GetSkypeGroupDetails.
        /// </summary>
        SkypeGroupDto GetResponseGroupProperties(int groupId);

        StatusDto UpdateResponseGroupProperties(SkypeGroupDto skypeGroupDto);

        /// <summary>
        /// The organization's response group of that name, or null.
        /// </summary>
        SkypeGroupDto GetSkypeGroupByName(int organizationId, string responseGroupName);

        /// <summary>
        /// Adds the servers given to the response group's servers.
        /// </summary>
        StatusDto UpdateGroupSkypeServers(SkypeGroupDto skypeGroupDto);
    }
}
