/*
 * Carries one dedicated certificate record for a website, on top of the StatusDto base.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class DedicatedSslDto : StatusDto
    {
        public int SslId { get; set; }
        public int WebsiteId { get; set; }
        public string CertificateType { get; set; }
        /// <summary>
        /// Validation rejects a null, empty or whitespace-only path.
        /// </summary>
        [Required]
        public string CertificatePath { get; set; }
    }
}
