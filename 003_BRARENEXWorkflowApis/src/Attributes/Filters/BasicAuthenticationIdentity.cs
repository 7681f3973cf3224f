using System.Net.Http;
using System.Security.Principal;
using System.Web.Http;
using System.Web.Http.Filters;
using BRARENEX.Common;
using BRARENEX.Common.Context;
using BRARENEX.Common.JsonSerializers;
using BRARENEX.Common.Logging.Interfaces;
using BRARENEX.Workflow.Apis.ExceptionHandling.Exceptions.HresultErrorCodes;
using BRARENEX.Workflow.Apis.Models.CommonDto;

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
    }
}
