using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class LineUriSearchDto : PaginationDto
    {
        public int LineURIId { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public int UserId { get; set; }
        public string LineURI { get; set; }

        /// <summary>
        /// Both filters default to true, so a request that omits them is narrowed rather than
        /// widened.
        /// </summary>
        public bool UserOnly { get; set; } = true;
        public bool NotUsed { get; set; } = true;

        /// <summary>
        /// The line URI searched for (LineURI).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Uri { get { return LineURI; } set { LineURI = value; } }

        /// <summary>
        /// The page asked for (CurrentPage).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int Page { get { return CurrentPage; } set { CurrentPage = value; } }

        /// <summary>
        /// The user whose line URIs are searched (UserId).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int AppUserId { get { return UserId; } set { UserId = value; } }

        /// <summary>
        /// The server whose line URIs are searched; 0 searches all.
        /// </summary>
        public int ServerFarmId { get; set; }

        /// <summary>
        /// A part of the line URIs searched (LineURI).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string LineUriContains { get { return LineURI; } set { LineURI = value; } }
    }
}
