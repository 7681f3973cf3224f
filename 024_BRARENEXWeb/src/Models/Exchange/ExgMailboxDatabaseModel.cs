/*
 * Describes one mailbox database for listing and editing: its owner, server, file paths, mount
 * state, mailbox counts and its cold standby and layered servers. Several properties are aliases
 * that read and write another property. MailboxServerID, MailboxServerName, Name, EdbFilePath and
 * IsExchangeDBProvisioned share their values with ServerRoleId, ServerName, MailboxDatabaseName,
 * DatabasePath and Mounted.
 */
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExgMailboxDatabaseModel : StatusModel
    {
        public int MailboxDatabaseId { get; set; }
        public int UserId { get; set; }
        public int ServerId { get; set; }
        public string MailboxDatabaseName { get; set; }
        public string UserName { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }    
        /// <summary>
        /// Both database-kind flags start as true.
        /// </summary>
        public bool IsForMailBoxDB { get; set; } = true;
        public bool IsForArchiveMailboxDB { get; set; } = true;
        public int ServerRoleId { get; set; }
       
       
        public string ServerDisplayName
        {
            get
            {
                // Joins name and address with the address in parentheses, so ServerName "A" and
                // ServerIp "B" give "A (B)"; a null part adds nothing to the string.
                return this.ServerName + " (" + this.ServerIp + ")";
            }
        }
        public string MountedStr
        {
            get
            {
                // Gives "True" or "False" from bool.ToString.
                return Mounted.ToString();
            }
        }
        public string DatabasePath { get; set; }
        public string LogFolderPath { get; set; }
        public bool Mounted { get; set; } = true;
        public bool MountAtStartup { get; set; } = true;
       

        /// <summary>
        /// The database's number in the role's list, its server role and server type (1 mailbox).
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Writing this alias also changes ServerRoleId.
        /// </summary>
        public int MailboxServerID { get => ServerRoleId; set => ServerRoleId = value; }
        public string MailboxServerName { get => ServerName; set => ServerName = value; }
        public string Name { get => MailboxDatabaseName; set => MailboxDatabaseName = value; }
        public string EdbFilePath { get => DatabasePath; set => DatabasePath = value; }
        /// <summary>
        /// Starts as 1, the type the summary above calls a mailbox server.
        /// </summary>
        public int ServerTypeId { get; set; } = 1;
        /// <summary>
        /// Alias of Mounted, so marking the database provisioned also changes MountedStr.
        /// </summary>
        public bool IsExchangeDBProvisioned { get => Mounted; set => Mounted = value; }

        /// <summary>
        /// How many users have the database (the named user: 1 when assigned), its mailboxes and
        /// active mailboxes, the filter picked, and its cold standby and layered servers.
        /// </summary>
        public int PrimaryActiveUserCount { get; set; }
        public int MailBox { get; set; }
        public int ActiveMailBox { get; set; }
        public string SelectedFilterName { get; set; }
        public int ColdStandbyMailboxServerID { get; set; }
        public string ColdStandbyMailboxServerName { get; set; }
        public int LayeredMailboxServerID { get; set; }
        public string LayeredMailboxServerName { get; set; }
    }
}
