using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangePfMailboxModel : TemplateModel
    {
        public int PfMailboxId { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// Name and database are the only required fields; messages come from the
        /// public-folder-mailboxes resource set under keys JS1 and JS2.
        /// </summary>
        [LocalizedRequired("public-folder-mailboxes", "JS1")]
        public string PfMailboxName { get; set; }
        public string PrimarySmtpAddress { get; set; }
        [LocalizedRequired("public-folder-mailboxes", "JS2")]
        public string MailboxDatabase { get; set; }
        public bool ExcludeFromServingHierarchy { get; set; }
        /// <summary>
        /// Read-only yes/no text derived from ExcludeFromServingHierarchy.
        /// </summary>
        public string ExcludeFromServingHierarchyStr
        {
            get
            {
                return ((this.ExcludeFromServingHierarchy)?T("yes"):T("no"));
            }
        }
        public bool IsAssigned { get; set; }

        /// <summary>
        /// The mailbox a folder is put in (its name), as the public folder form offers it.
        /// </summary>
        public string ServerName => PfMailboxName;

        /// <summary>
        /// The mailbox as the public folder form shows it: its name and database.
        /// </summary>
        public string NodeDetail => PfMailboxName + " (" + MailboxDatabase + ")";

        /// <summary>
        /// MailboxServerID is the number of the mailbox's database in the role's list, DirectoryPath
        /// the mailbox's name, UserID the user it was listed for.
        /// </summary>
        public int MailboxServerID { get; set; }
        public string MailboxServerName { get => MailboxDatabase; set => MailboxDatabase = value; }
        public int GovernmentID { get; set; }
        public string GovernmentName { get; set; }
        public int DirectoryPathID { get; set; }
        public string DirectoryPath { get => PfMailboxName; set => PfMailboxName = value; }
        public bool IsActive { get => !ExcludeFromServingHierarchy; set => ExcludeFromServingHierarchy = !value; }
        public int OrganizationID { get; set; }
        public string OrganizationName { get; set; }
        public int UserID { get; set; }
    }
}
