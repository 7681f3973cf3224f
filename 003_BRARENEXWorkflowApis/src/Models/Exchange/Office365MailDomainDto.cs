using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// This is special class used by provisioning API to save mail domain in db.
    /// We return same class as response.
    /// </summary>
    public class Office365MailDomainDto: StatusDto
    {
        #region Public Properties

        /// <summary>
        /// Not marked Required, so it stays 0 on a new domain and carries the saved id back in the
        /// response.
        /// </summary>
        public int MailDomainId { get; set; }

        /// <summary>
        /// This is unique name of the Mail Domain
        /// Required
        /// </summary>
        [Required]
        public string MailDomain { get; set; }

        /// <summary>
        /// We can only save 3 kinds of mail domain LocalDomain,RelayDomain or AuthoritativeDomain
        /// Required
        /// </summary>
        public string MailDomainType { get; set; }

        /// <summary>
        /// This is unique identifier of organization
        /// Required, 
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }

        /// <summary>
        /// ITSupport if want can enter organization name the system will give id of that organization.
        /// Required when OrganizationId   is 0 or null
        /// </summary>
        [RequiredIf("OrganizationId", Operator.LessThan, 1, "10000000")]
        public string OrganizationName { get; set; }

        /// <summary>
        /// This is dependant table corresponding to server role
        /// setting default value to mail domain dB
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        /// <summary>
        /// To find resource by and set on save
        /// </summary>
       
        public int OwnerId { get; set; }

        /// <summary>
        /// To find resource NOT by incoming token
        /// but set by controller from token(back end only)
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        /// <summary>
        /// To find resource NOT by incoming token
        /// but set by controller from token(back end only)
        /// </summary>
        [IgnoreDataMember]
        public int ModifiedBy { get; set; }

        /// <summary>
        /// To find resource NOT by incoming token
        /// but set by controller from token(back end only)
        /// </summary>
        [IgnoreDataMember]
        public int DeletedBy { get; set; }

        /// <summary>
        /// To disable/enable domain
        ///Mandatory
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Dns value returned by exchange
        ///Mandatory
        /// </summary>
        public string DnsTxtRecord { get; set; }

        /// <summary>
        /// To check if this domain is verified AFTER getting sucessfull response from MSOL instance of this domain 
        ///Mandatory
        /// </summary>
        public bool IsVerified { get; set; }

        /// <summary>
        /// Hidden from serialization like AddedBy, so clients cannot supply it; the server fills it
        /// in.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        /// <summary>
        /// Also ignored on the wire, so it never appears in the request or the returned copy of
        /// this class.
        /// </summary>
        [IgnoreDataMember]
        public string OrganizationMSOLId { get; set; }

        #endregion

    }
}
