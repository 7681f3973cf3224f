/*
 * Describes an issued authentication token, together with the status fields inherited from
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Authentication
{
    public class TokenDto: StatusDto
    {
        public int UserId { get; set; }

        public int TokenId { get; set; }

        public string AuthToken { get; set; }

        public int ExpiresIn { get; set; }

        /// <summary>
        /// Issue time is kept as text, not a DateTime.
        /// </summary>
        public string IssuedOn { get; set; }

        public bool IsExpired { get; set; }

        public string ApplicationName { get; set; }
    }
}
