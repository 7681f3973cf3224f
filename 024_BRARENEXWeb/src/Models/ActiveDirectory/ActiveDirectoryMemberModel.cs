/*
 * Holds one directory member's names, email address and identifiers, plus flags marking whether it
 * is chosen in a list.
 */
namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryMemberModel
    {
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        public string LoginName { get; set; }
        public string DistinguishedName { get; set; }
        public int ActiveDirectoryObjectId { get; set; }
        public string SubOuPath { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        /// <summary>
        /// IsSelected and IsPreSelected are separate flags, and nothing here keeps them in step.
        /// </summary>
        public bool IsSelected { get; set; }
        public bool IsPreSelected { get; set; }
    }
}
