using BRARENEX.Web.Common.Enums;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The back end's answer to a change as the Exchange pages test it: its outcome, its message and the job
    /// that carries it out.
    /// </summary>
    public class ServiceStatusModel : StatusModel
    {
        private string _message;

        [JsonIgnore]
        public new ServiceResultStatus Status => IsSuccess ? ServiceResultStatus.Success : ServiceResultStatus.Failed;

        /// <summary>
        /// The answer's message; a refusal's reason when it carries none.
        /// </summary>
        public string Message { get => _message ?? ErrorDesc; set => _message = value; }

        public string JobId { get; set; }
    }
}
