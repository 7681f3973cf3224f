/*
 * Describes one SSL entry for a website. The name and path must be present. Site, server, owner
 * and caller details are kept out of serialized data.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    using System.ComponentModel.DataAnnotations;

    public class SslDto : StatusDto
    {
        public int SslId { get; set; }

        public int WebsiteId { get; set; }


        /// <summary>
        /// Required fails on null, empty or whitespace-only strings.
        /// </summary>
        [Required]
        public string SslName { get; set; }

        [Required]
        public string SslPath { get; set; }


        public bool AllowAnonymous { get; set; }

        /// <summary>
        /// This and the four properties below are skipped by serializers that honor
        /// IgnoreDataMember.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string WebsiteName { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int ServerId { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int OwnerId { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string SslEnabledWebsite { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
