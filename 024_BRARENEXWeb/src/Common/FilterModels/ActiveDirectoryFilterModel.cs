using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Common.FilterModels
{
    /// <summary>
    /// Limits a search of an organization's directory recipients: the kind of mailbox they have and
    /// whether the members of its access groups count.
    /// </summary>
    public class ActiveDirectoryFilterModel
    {
        public MailboxType MailboxFilter { get; set; }
        public bool ConsiderMemberAccessGroup { get; set; }
    }
}
