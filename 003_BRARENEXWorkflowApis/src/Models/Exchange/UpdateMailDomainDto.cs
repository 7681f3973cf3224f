using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// This class is to be used to update AND SOFT DELETE domain at the same time.
    /// </summary>
    public class UpdateMailDomainDto:StatusDto
    {
        #region Public Properties
        /// <summary>
        /// This is unique identifier of Mail Domain
        /// Required
        /// </summary>
        [Required]
        public int MailDomainId { get; set; }

        /// <summary>
        /// We can only update the localDomain,RelayDomain or AuthoritativeDomain (exchange configuration allowed only change on this three types)
        /// Required
        /// </summary>
        [Required]
        public string MailDomainType { get; set; }

        /// <summary>
        /// To disable/enable domain(Soft delete/Undelete)
        ///Mandatory
        /// </summary>
        public bool IsDisabled { get; set; }


        /// <summary>
        /// To find resource NOT by incoming token
        /// but set by controller from token(back end only)
        /// </summary>
        [IgnoreDataMember]
        public int UpdatedBy { get; set; }


        #endregion

    }
}
