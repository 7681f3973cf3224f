/*
 * Carries the fields of a CSR request for a website, with validation on the four name and location
 * strings and an ApiUserId kept out of data-contract serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    /// <summary>
    /// Represents CSR
    /// </summary>
    public class CSRDto : StatusDto
    {
        public int CSRId { get; set; }
        public int WebsiteId { get; set; }
        public string WebsiteName { get; set; }
        /// <summary>
        /// Required fails validation when the string is null, empty or only whitespace.
        /// </summary>
        [Required]
        public string CommonName { get; set; }
        [Required]
        public string OrganizationName { get; set; }
        [Required]
        public string OrganizationalUnit { get; set; }
        [Required]
        public string City { get; set; }
        public int Country { get; set; }
        public string State { get; set; }
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public string FileContent { get; set; }
    }
}
