#region

using System;
using System.Runtime.Serialization;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// Paged audit search filters. OwnerId is marked [IgnoreDataMember], so a DataContract-aware
    /// serializer leaves it out; value-type filters such as UserId and DateAdded cannot be null,
    /// and read as 0 or DateTime.MinValue when the caller omits them.
    /// </summary>
    public class AuditLogSearchDto : PaginationDto
    {
        /// <summary>
        ///     UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        ///     UserId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        ///     OwnerId
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        /// <summary>
        ///     Flag
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        ///     DateAdded
        /// </summary>
        public DateTime DateAdded { get; set; }

        /// <summary>
        ///     ActionName
        /// </summary>
        public string ActionName { get; set; }

        /// <summary>
        ///     IPAddress
        /// </summary>
        public string IPAddress { get; set; }
    }
}
