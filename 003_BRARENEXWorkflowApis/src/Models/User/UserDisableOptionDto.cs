using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UserDisableOptionDto
    {
        /// <summary>
        /// Free text; no validation attribute restricts which options are accepted.
        /// </summary>
        public string DisableOption { get; set; }

        /// <summary>
        /// Tell the user by e-mail that the account is disabled.
        /// </summary>
        public bool SendDisableEmail { get; set; }
    }

}
