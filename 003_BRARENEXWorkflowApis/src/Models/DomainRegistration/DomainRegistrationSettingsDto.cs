#region Using Directives

using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;

#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    /// <summary>
    /// Registrar account credentials and command options; both credential fields must be supplied
    /// to pass validation.
    /// </summary>
    public class DomainRegistrationSettingsDto : StatusDto
    {
        #region Public Properties

        [Required]
        public string AccountLoginId { get; set; }

        [Required]
        public string AccountPassword { get; set; }

        public string Command { get; set; }
        public string RegistrantName { get; set; }

        /// <summary>
        /// Held as a string, not a bool, so any text value is accepted here.
        /// </summary>
        public string IsTest { get; set; }

        /// <summary>
        /// The registrant, login and password under the names the registrar connectors take them.
        /// </summary>
        public string Name => RegistrantName;
        public string Username => AccountLoginId;
        public string Password => AccountPassword;

        public bool IsTestingEnv { get; set; }
        public bool IsLiveForProcessing { get; set; }

        #endregion

        /// <summary>
        /// The user's own (reseller's) registrar account and the host's, as the registrar's settings hold them.
        /// </summary>
        public RegistrarAccountDto ResellerRegistrars { get; set; } = new RegistrarAccountDto();
        public RegistrarAccountDto DefaultRegistrars { get; set; } = new RegistrarAccountDto();
    }
}
