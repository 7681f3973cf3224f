using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using System.Net;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class StatusDto
    {
        /// <summary>
        /// The organization of the caller a change is made for (server-side only).
        /// </summary>
        [IgnoreDataMember]
        public int CurrentOrgId { get; set; }

        /// <summary>
        /// The messages a run gathered, one a line (the services' transactions).
        /// </summary>
        public System.Collections.Generic.List<string> MessageList { get; set; } = new System.Collections.Generic.List<string>();
        public bool ShouldSerializeMessageList() => MessageList != null && MessageList.Count > 0;

        /// <summary>
        /// A second figure of a summary: the Exchange organization summary's storage in use (megabytes).
        /// </summary>
        [IgnoreDataMember]
        public double Info2 { get; set; }

        /// <summary>
        /// IsSuccess and HttpStatus are for server-side use only and are not written into the
        /// response body.
        /// </summary>
        [IgnoreDataMember]
        public bool IsSuccess { get; set; }
        [IgnoreDataMember]
        public HttpStatusCode HttpStatus { get; set; }
        /// <summary>
        /// IsSuccess as the services' transactions name it.
        /// </summary>
        [IgnoreDataMember]
        public bool State { get => IsSuccess; set => IsSuccess = value; }
        /// <summary>
        /// Error fields that are null are left out of the JSON, so a success response carries none
        /// of them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorDesc { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorDetails { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IncidentId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StatusCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StatusDetail { get; set; }
        /// <summary>
        /// A message for the caller about the outcome (for example the remote service's answer).
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }
        /// <summary>
        /// The API status code of the outcome (ApiStatusCodes, or the HTTP status it answers).
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? ApiStatusCode { get; set; }
        /// <summary>
        /// What the procedure behind the outcome returned (-1 when it gave nothing); not sent when 0.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int ReturnCode { get; set; }
        /// <summary>
        /// The outcome as a StatusCodes text (Success, Failure, Error), the code of what it concerned and the cause of a failure.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UniqueId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ResponseMessage { get; set; }
        /// <summary>
        /// The remote service's answer as it gave it (its Result text).
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Result { get; set; }

        /// <summary>
        /// The results of the requests a step made so far, one an item (none until one is made).
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<StatusDto> Items { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int StatusId { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int SubStatusId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServiceProvider { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? TransactionDate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StatusMessage { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool HasErrors { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object ReturnedObject { get; set; }
        /// <summary>
        /// Why the request was refused (none on a success), and when the entity was last changed.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ErrorDto Error { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? LastUpdatedDate { get; set; }

        /// <summary>
        /// Why the action failed, as the cloud machines' transactions tell it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FailureMessage { get; set; }
        /// <summary>
        /// The kind of outcome (successful, error, alert); not sent when Successful.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public BRARENEX.Common.ActionStatus FailureType { get; set; }

        /// <summary>
        /// The errors of a provisioning API answer (none when it succeeded).
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<ErrorDetails> Errors { get; set; }

        /// <summary>
        /// The reason given with the status code (the workflow transactions' StatusCode).
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ReasonPhrase { get; set; }

        /// <summary>
        /// Whether the workflow step succeeded; null when not told.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? WorkflowSuccess { get; set; }

        public StatusDto()
        {
        }

        /// <summary>
        /// An outcome that is a success or a failure as told.
        /// </summary>
        public StatusDto(bool isSuccess)
        {
            IsSuccess = isSuccess;
            FailureType = isSuccess ? BRARENEX.Common.ActionStatus.Successful : BRARENEX.Common.ActionStatus.Failed;
        }

        /// <summary>
        /// A new successful outcome.
        /// </summary>
        public static StatusDto Ok => new StatusDto(true);

        /// <summary>
        /// An outcome with its message, of the kind given (an error unless told).
        /// </summary>
        public StatusDto(string message, BRARENEX.Common.ActionStatus type = BRARENEX.Common.ActionStatus.Error)
        {
            BuildSyncResponseDto(message, type);
        }

        /// <summary>
        /// Sets the outcome of a sync run: its message and kind (a success only when Successful).
        /// </summary>
        public void BuildSyncResponseDto(string message, BRARENEX.Common.ActionStatus type)
        {
            Message = message;
            FailureType = type;
            IsSuccess = type == BRARENEX.Common.ActionStatus.Successful;
            HttpStatus = IsSuccess ? HttpStatusCode.OK : HttpStatusCode.InternalServerError;
        }

        /// A success.
        public static StatusDto CreateInstance()
        {
            return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = "Success" };
        }

        /// A refusal with its HTTP status and message.
        public static StatusDto CreateInstance(int statusCode, string message)
        {
            return CreateInstance<StatusDto>(statusCode, message);
        }

        /// A refusal of that type with its HTTP status and message.
        public static T CreateInstance<T>(int statusCode, string message) where T : StatusDto, new()
        {
            return new T { IsSuccess = false, HttpStatus = (HttpStatusCode)statusCode, ErrorCode = message, Message = message };
        }
    }
}
