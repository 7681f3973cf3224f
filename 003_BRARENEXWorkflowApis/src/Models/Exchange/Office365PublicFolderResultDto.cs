using System.Net.Http;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// The outcome of an Office 365 public folder request as its route answers it: the status code, the body
    /// (Result) and, for a list, how many there are (Total).
    /// </summary>
    public class PublicFolderResultDto : StatusDto
    {
        public int HttpStatusCode { get; set; }
        public object Result { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// A public folder made in the tenant: its id here (ObjectId), names and address.
    /// </summary>
    public class PublicFolderResponseDto
    {
        public int ObjectId { get; set; }
        public string PFName { get; set; }
        public string DisplayName { get; set; }
        public string EmailID { get; set; }
        public int OrganizationId { get; set; }
        public string Identity { get; set; }
    }
}

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// The answer of an Office 365 public folder request: its status code with its result.
    /// </summary>
    public static class PublicFolderResultExtensions
    {
        public static System.Net.Http.HttpResponseMessage CreateResponse(this System.Net.Http.HttpRequestMessage request, PublicFolderResultDto result)
        {
            return request.CreateResponse((System.Net.HttpStatusCode)result.HttpStatusCode, result.Result);
        }
    }
}
