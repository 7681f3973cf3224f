/*
 * Holds the form input for creating a mailbox database. The name, database path and log folder
 * path carry LocalizedRequired attributes keyed to the mail-stores section, next to the target
 * server role, mount choice and provisioning options.
 */
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExgAddMailboxDatabaseModel : TemplateModel
    {


        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("mail-stores", "JS1")]
        public string MailboxDatabaseName { get; set; }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("mail-stores", "JS2")]
        public string DatabasePath { get; set; }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("mail-stores", "JS3")]
        public string LogFolderPath { get; set; }

        public string MailboxSever { get; set; }

        /// <summary>
        /// Defaults to true, so a new database is mounted unless the form clears it.
        /// </summary>
        public bool Mount { get; set; } = true;

        public int ServerRoleId { get; set; }


        /// <summary>
        /// The server's type (1 a mailbox server), its cold standby host and whether to provision.
        /// </summary>
        public int ServerTypeId { get; set; }
        public int ColdStandbyHost { get; set; }
        public bool IsProvision { get; set; }
    }
}
