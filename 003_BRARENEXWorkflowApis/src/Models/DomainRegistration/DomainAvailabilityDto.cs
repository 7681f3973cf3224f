/*
 * Holds a domain lookup request: the name in parts, user and registrar ids, culture and location,
 * plus the inherited registrar login, test flags and account settings.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using System.Web;

#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    public  class DomainAvailabilityDto: DomainRegistrationSettingsDto
    {
        #region Public Properties

        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        public string DomainName { get; set; }
        public int UserId { get; set; }
        public int DomainRegId { get; set; }

        #endregion
        /// <summary>
        /// Domain and Tld are set independently of SecondLevelDomain and TopLevelDomain, and
        /// nothing here keeps the two pairs in step.
        /// </summary>
        public string Domain { get; set; }
        public string Tld { get; set; }
        public string UserPassword { get; set; }
        public int CultureId { get; set; }
        public int LocationId { get; set; }
    }
}
