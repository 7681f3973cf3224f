/*
 * Describes a DNS zone by adding its id, a required name and a name-based flag to the shared
 * status fields.
 */
#region Using Directives


using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    public class DomainRegistrationDto : StatusDto
    {
        #region Public Properties

        public int DnsZoneId { get; set; }
        [Required]
        public string DnsZoneName { get; set; }
        /// <summary>
        /// Starts true when left unset.
        /// </summary>
        public bool  IsNameBased { get; set; } = true;

       #endregion
    }
}
