/*
 * Carries a group's settings as plain settable properties, adding distribution, moderation,
 * membership, search and list fields to ActiveDirectoryObjectDto, with no logic of its own.
 */
namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectoryGroupDto : ActiveDirectoryObjectDto
    {

        public string ActiveDirectoryUserName { get; set; }
        public bool IsDistribution { get; set; }
        public string ModeratorAddress { get; set; }
        public string MemberAddress { get; set; }
        public string SearchCritera { get; set; }
        public string CriteriaValue { get; set; }
        public string ManagedBy { get; set; }
        public string RecipientName { get; set; }

        /// <summary>
        /// Groups is a single string, not a collection.
        /// </summary>
        public string Groups { get; set; }
        public string ListAdmin { get; set; }
        public string ListType { get; set; }
    }
}
