#region

using System;
using System.Runtime.Serialization;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// One error record. ExpceptionObj and InputParam hold live objects whose serialized form
    /// depends on their runtime type, while ExceptionMsg and ExceptionType hold plain text. UserId
    /// carries [IgnoreDataMember], so a DataContract-aware serializer leaves it out of output.
    /// </summary>
    public class ErrorLogDto : StatusDto
    {
        /// <summary>
        ///     ErrorLogId
        /// </summary>
        public string ErrorLogId { get; set; }

        /// <summary>
        ///     SourceName
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        ///     MethodName
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        ///     ExpceptionObj
        /// </summary>
        public Exception ExpceptionObj { get; set; }

        /// <summary>
        ///     InputParam
        /// </summary>
        public object InputParam { get; set; }

        /// <summary>
        ///     ExceptionMsg
        /// </summary>
        public string ExceptionMsg { get; set; }

        /// <summary>
        ///     ExceptionType
        /// </summary>
        public string ExceptionType { get; set; }

        /// <summary>
        ///     UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        ///     UserId
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }

        /// <summary>
        ///     DateAdded
        /// </summary>
        public DateTime DateAdded { get; set; }
    }
}
