/*
 * Request model for a registrant's privacy pricing, with the status fields it inherits from
 * StatusDto.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{
    #region Request DTO's

    public class DomainRegistrantPrivacyDto : StatusDto
    {
        public int RegistrantPrivacyId { get; set; }

	    public int UserId { get; set; }

        /// <summary>
        /// An int can never be null, so [Required] always passes validation, and a missing value
        /// arrives as 0.
        /// </summary>
        [Required]
        public int DomainRegId { get; set; }

	    /// <summary>
	    /// Prices are doubles, so values such as 0.1 are stored with binary rounding.
	    /// </summary>
	    public double RegistrationPrice { get; set; }

	    public double RenewalPrice { get; set; }

        /// <summary>
        /// The IgnoreDataMember attribute leaves this field out of DataContract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }		
    }
   

    #endregion
}
