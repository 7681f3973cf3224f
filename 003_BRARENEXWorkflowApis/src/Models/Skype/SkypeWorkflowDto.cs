#region Using Directives

using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

#endregion Using Directives

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Carries one workflow's settings in both directions and adds the shared status result.
    /// [Required] on the int OrganizationId can never fail, since a missing value binds as zero.
    /// AddedBy, ApiUserId and ViolationResourcesReport carry [IgnoreDataMember], so data-contract
    /// serialization leaves them out. They travel only in code and are never read back from a
    /// request body.
    /// </summary>
    public class SkypeWorkflowDto : StatusDto
    {
        #region Properties

        /// <summary>
        /// Workflow Id from the database
        /// </summary>
        public int WorkflowId { get; set; }

        /// <summary>
        /// Name of the workflow
        /// </summary>
        [Required]
        public string WorkflowName { get; set; }

        /// <summary>
        /// Id of organization that the workflow belongs to
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }

        /// <summary>
        /// Organization name. This field will be set from the header
        /// </summary>
        public string OrganizationName { get; set; }

        /// <summary>
        /// Workflow SIP Address
        /// </summary>
        [Required]
        public string SIPAddress { get; set; }

        /// <summary>
        /// Primary phone number
        /// </summary>
        public string DisplayNumber { get; set; }

        /// <summary>
        /// Type of the workflow
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// GUID of the workflow
        /// </summary>
        public string GUID { get; set; }

        /// <summary>
        /// Skype Server Role Id
        /// </summary>
        public int ServerRoleId { get; set; }

        /// <summary>
        /// UriId of the workflow
        /// </summary>
        public int LineURIId { get; set; }

        /// <summary>
        /// Workflow Line URI
        /// </summary>
        public string LineURI { get; set; }

        /// <summary>
        /// Is the workflow disabled?
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Is the workflow deleted
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// WorkflowIdentity
        /// </summary>
        public string WorkflowIdentity { get; set; }

        /// <summary>
        /// Language name of the workflow
        /// </summary>
        [Required]
        public string LanguageName { get; set; }

        /// <summary>
        /// Workflow description
        /// </summary>
        [Required]
        public string Description { get; set; }

        /// <summary>
        /// Id of the workflow owner. It must be pre-populated and linked to an existing AD user
        /// </summary>
        public int OwnerId { get; set; }

        /// <summary>
        /// Value indicating if the user is activated or no
        /// </summary>
        public bool IsActivated { get; set; }

        /// <summary>
        /// Value indicating if the workflow can communicate with people from other organizations
        /// </summary>
        public bool IsFederationEnabled { get; set; }

        /// <summary>
        /// Value indicating if the anonymous users can receive calls to the workflow (i.e. custom workflow)
        /// </summary>
        public bool IsAnonymityEnabled { get; set; }

        /// <summary>
        /// Is the workflow managed
        /// </summary>
        public bool IsManaged { get; set; }

        /// <summary>
        /// Workflow time zone. Only can be set if UseDefaultBusinessHours is set to false
        /// </summary>
        public string TimeZone { get; set; }

        /// <summary>
        /// Value indicating is the server should use default business hours
        /// </summary>
        public bool UseDefaultBusinessHours { get; set; }

        /// <summary>
        /// Path to desired audio file that should play when caller is waiting on hold
        /// </summary>
        public string CustomMusicOnHoldFile { get; set; }

        /// <summary>
        /// The name of the workflow in Skype platform
        /// </summary>
        public string ApplicationServiceName { get; set; }

        /// <summary>
        /// userids which have manager role
        /// </summary>
        public IList<string> Managers { get; set; }

        /// <summary>
        /// Added By
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        /// <summary>
        /// Id of the API user
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Shows latest violation checks of exhausted resources
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        #endregion Properties
    }
}
