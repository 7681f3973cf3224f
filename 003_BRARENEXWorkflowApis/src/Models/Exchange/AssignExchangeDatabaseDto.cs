/*
 * Holds the data for assigning an Exchange mailbox database. The derived type inherits the
 * database name, usage flags and server role id, and adds user, server, file path and mount
 * details.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class AssignExchangeDatabaseDto
    {

         public string MailboxDatabaseName { get; set; }

        /// <summary>
        /// These are two independent flags, so a database can be marked for mailbox use, archive
        /// use, both or neither.
        /// </summary>
        public bool IsForMailBoxDB { get; set; }
        public bool IsForArchiveMailboxDB { get; set; }

        public int ServerRoleId { get; set; }


    }

    public class ExgMailboxDatabaseDto: AssignExchangeDatabaseDto
    {
        #region Public Properties
        public int UserId { get; set; }
        public int MailboxDatabaseId { get; set; }
        public string UserName { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        public string DatabasePath { get; set; }
        public string LogFolderPath { get; set; }

        public bool Mounted { get; set; }
        public bool MountAtStartup { get; set; }

        #endregion
    }

 

}
