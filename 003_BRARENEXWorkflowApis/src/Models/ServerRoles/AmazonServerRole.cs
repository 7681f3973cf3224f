/*
 * Carries an Amazon server role's provider choice, credentials and network placement; validation
 * rejects any null, empty or blank property, since all are [Required].
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class AmazonServerRole
    {
        [Required]
        public string SelectedAmazonProvider { get; set; }

        /// <summary>
        /// Only the two credential fields carry [Encrypt].
        /// </summary>
        [Required]
        [Encrypt]
        public string AccessKeyId { get; set; }

        [Required]
        [Encrypt]
        public string SecretAccessKey { get; set; }

        [Required]
        public string Region { get; set; }

        [Required]
        public string SecurityGroup { get; set; }

        [Required]
        public string Subnet { get; set; }
    }
}
