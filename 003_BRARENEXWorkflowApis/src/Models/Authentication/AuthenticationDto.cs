/*
 * Holds a login request; data-annotation validation rejects it when LoginName, Password or
 * ApplicationName is null or empty.
 */
using BRARENEX.Workflow.Apis.Attributes;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Authentication
{
    public class AuthenticationDto
    {
        [Required]
        public string LoginName { get; set; }

        [Required]
        [Encrypt]
        public string Password { get; set; }

        public int ExpiresIn { get; set; }

        /// <summary>
        /// Left out of data-contract serialization, so callers cannot supply it through that
        /// contract.
        /// </summary>
        [IgnoreDataMember]
        public string IPAddress { get; set; }

        [Required]
        public string ApplicationName { get; set; }
    }
}
