namespace BRARENEX.Web.Models.Exchange
{
    //For updating method, no validation needed
    public class ExgUpdateMailboxDatabaseModel 
    {

        /// <summary>
        /// No validation attributes, so this name may arrive null or empty.
        /// </summary>
        public string MailboxDatabaseName { get; set; }

        public bool Mount { get; set; } = true;

        public int ServerRoleId { get; set; }


        /// <summary>
        /// The database's number in the role's list, its paths, cold standby host and whether to
        /// provision.
        /// </summary>
        public int ID { get; set; }
        public string DatabasePath { get; set; }
        public string LogFolderPath { get; set; }
        public int ColdStandbyHost { get; set; }
        public bool IsProvision { get; set; }
    }
}
