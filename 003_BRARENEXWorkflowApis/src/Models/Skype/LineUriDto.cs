using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class LineUriDto : StatusDto
    {
        public int LineURIId { get; set; }
        [Required]
        public string LineURI { get; set; }
        /// <summary>
        /// An omitted ServerRoleId binds as 0 and still passes Required, because an int always
        /// holds a value.
        /// </summary>
        [Required]
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// Holds 0 when no user has the line; read it alongside IsUsed.
        /// </summary>
        public int AssignedTo { get; set; }
        public bool IsUsed { get; set; }
        public bool IsDeleted { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        public string AssignedToUserName { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }

        /// <summary>
        /// The API user adding the line URI.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int ApiUserId { get; set; }

        /// <summary>
        /// The line URI's id (LineURIId).
        /// </summary>
        public int Id { get { return LineURIId; } set { LineURIId = value; } }

        /// <summary>
        /// The line URI (LineURI).
        /// </summary>
        public string Uri { get { return LineURI; } set { LineURI = value; } }

        /// <summary>
        /// The line URI's description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The federated domain of the line URI, with its server role.
        /// </summary>
        public SkypeFederatedDomainDto SkypeFederatedDomainWithSerRoleIdJoined { get; set; }

        /// <summary>
        /// The SIP user entry the line URI is on.
        /// </summary>
        public string SipUserEntry { get; set; }

        /// <summary>
        /// Whether the line URI is a PSTN user's.
        /// </summary>
        public bool PstnUser { get; set; }

        /// <summary>
        /// Whether the line URI's user is registered.
        /// </summary>
        public bool RegisteredUser { get; set; }

        /// <summary>
        /// Whether the line URI's client is registered.
        /// </summary>
        public bool RegisteredClient { get; set; }

        /// <summary>
        /// The Skype tenant of the line URI.
        /// </summary>
        public string SkypeTenant { get; set; }

        /// <summary>
        /// Whether the line URI is synchronized.
        /// </summary>
        public bool Sync { get; set; }

        /// <summary>
        /// Whether the line URI is to be synchronized to the Skype server.
        /// </summary>
        public bool SyncToSkypeServer { get; set; }

        /// <summary>
        /// The user the line URI is added for (ApiUserId).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int AppUserId { get { return ApiUserId; } set { ApiUserId = value; } }

        /// <summary>
        /// The line URI's id (LineURIId).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int ApiLineUriId { get { return LineURIId; } set { LineURIId = value; } }

        /// <summary>
        /// The line URI as the Skype server keeps it: the number, its emergency location and the endpoint
        /// it is added through.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.Skype.SkypeLineUriPDto LineUriSettings { get; set; }

        /// <summary>
        /// What uses the line URI on the Skype server (the user it is assigned to).
        /// </summary>
        public System.Collections.Generic.List<AudioVideoApplicationDto> Applications { get; set; }

        /// <summary>
        /// How the Skype server answered when the line URI was read.
        /// </summary>
        public new StatusDto Status { get; set; }
    }
}
