using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class AssignLineUriDto : StatusDto
    {
        /// <summary>
        /// Identifies the line number to assign to the user.
        /// </summary>
        [Required]
        public int LineURIId { get; set; }

        /// <summary>
        /// The user the line URI is assigned to.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The line URI to assign (LineURIId).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int LineUriId { get { return LineURIId; } set { LineURIId = value; } }
    }
}
