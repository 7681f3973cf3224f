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

    }
}
