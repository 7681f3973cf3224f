using System.Net.Http;
using System.Security.Principal;
using System.Web.Http;
using System.Web.Http.Filters;
using BRARENEX.Common;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    public class BasicAuthenticationIdentity : GenericIdentity
    {
        public BasicAuthenticationIdentity(string name, string password)
            : base(name, "Basic")
        {
            Password = password;
        }

        public string Password { get; set; }

        /// <summary>
        /// Whether the action lets a defaulter in without a valid token.
        /// </summary>
        public bool AllowDefaulter { get; set; }
    }
}
