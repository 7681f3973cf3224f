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
    }
}
