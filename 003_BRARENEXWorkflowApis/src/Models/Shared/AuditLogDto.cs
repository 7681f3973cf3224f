#region

using System;
using System.Runtime.Serialization;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// One record of a user action, with who, what, from where and the HTTP result. Token and
    /// TokenId carry [IgnoreDataMember], so a DataContract-aware serializer leaves them out of
    /// output; DateAdded and LastLoginTime are non-nullable and read as DateTime.MinValue when
    /// never set.
    /// </summary>
    public class AuditLogDto : StatusDto
    {
        /// <summary>
        ///     Jwt security token
        /// </summary>
        [IgnoreDataMember]
        public string Token { get; set; }

        /// <summary>
        ///     Token unique id
        /// </summary>
        [IgnoreDataMember]
        public string TokenId { get; set; }

        /// <summary>
        ///     Id of the user making the request
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        ///     AuditLogId
        /// </summary>
        public int AuditLogId { get; set; }

        /// <summary>
        ///     ActionName
        /// </summary>
        public string ActionName { get; set; }

        /// <summary>
        ///     ActionDesc: the action's parameters, as JSON
        /// </summary>
        public string ActionDesc { get; set; }

        /// <summary>
        ///     RequestUri
        /// </summary>
        public string RequestUri { get; set; }

        /// <summary>
        ///     SourceObjectName
        /// </summary>
        public string SourceObjectName { get; set; }

        /// <summary>
        ///     SourceObjectId
        /// </summary>
        public int SourceObjectId { get; set; }

        /// <summary>
        ///     SourceObjectType
        /// </summary>
        public string SourceObjectType { get; set; }

        /// <summary>
        ///     HttpMethod
        /// </summary>
        public string HttpMethod { get; set; }

        /// <summary>
        ///     HttpResponseCode
        /// </summary>
        public string HttpResponseCode { get; set; }

        /// <summary>
        ///     DateAdded
        /// </summary>
        public DateTime DateAdded { get; set; }

        /// <summary>
        ///     UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        ///     LastLoginTime
        /// </summary>
        public DateTime LastLoginTime { get; set; }
        /// <summary>
        ///     IPAddress
        /// </summary>
        public string IPAddress { get; set; }
    }
}
