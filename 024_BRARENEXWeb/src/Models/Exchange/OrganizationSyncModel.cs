/*
 * Holds one organization's sync settings for a mailbox database and server role, and shows its
 * flags as localized text. Each Display property is worked out on every read by passing "yes" or
 * "no" to T, which comes from TemplateModel, so it always matches the current flag value.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Exchange
{
    public class OrganizationSyncModel : TemplateModel
    {
        public int OrganizationId { get; set; }
        public int MailboxDatabaseId { get; set; }        
        public string MailboxDatabaseName { get; set; }
        public string SystemName { get; set; }
        public int ServerRoleId { get; set; }
        
        
        public bool IsResourceSync { get; set; }
        public bool IsADSync { get; set; }

        public bool IsDatabaseSync { get; set; }
        /// <summary>
        /// Unlike the three sync flags, this flag has no Display counterpart.
        /// </summary>
        public bool IsDatabaseSelectionModeManual { get; set; }

        public string IsADSyncDisplay
        {
            get
            {
                return ((IsADSync) ? T("yes") : T("no"));
            }
        }


        public string IsResourceSyncDisplay
        {
            get
            {
                return ((IsResourceSync) ? T("yes") : T("no"));
            }
        }

        public string IsDatabaseSyncDisplay
        {
            get
            {
                return ((IsDatabaseSync) ? T("yes") : T("no"));
            }
        }
    }
}
