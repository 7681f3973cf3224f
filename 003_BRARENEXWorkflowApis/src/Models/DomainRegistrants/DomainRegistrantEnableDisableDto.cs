/*
 * Request that turns a registrant's activation on or off for a user.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{

    #region Request DTO's

    public class DomainRegistrantEnableDisableDto
    {
        public int DomainRegId { get; set; }

	    public int UserId { get; set; }

	    public bool Activated { get; set; }

        /// <summary>
        /// The IgnoreDataMember attribute keeps ApiUserId out of DataContract serialization in both
        /// directions.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }		
    }


    #endregion
}
