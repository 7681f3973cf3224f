using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Request and response shape for one web mail access setting. HostName, CasServer and
    /// AuthenticationMode are required for model validation, while SslOffloading defaults to true
    /// when a request omits it. ServerRoleId and ApiUserId carry IgnoreDataMember, so they are
    /// never read from or written to the payload.
    /// </summary>
    public class OutlookAnywhrDto : StatusDto
    {
        /// <summary>
        /// Gets or sets HostName
        /// </summary>
        [Required]
        public string HostName { get; set; }
  
        /// <summary>
        /// Gets or sets CasServer
        /// </summary>
        [Required]
        public string CasServer { get; set; }
  
        /// <summary>
        /// Gets or sets AuthenticationMode
        /// </summary>
        [Required]
        public string AuthenticationMode { get; set; }
  
        /// <summary>
        /// Gets or sets SslOffloading
        /// </summary>
        public bool SslOffloading { get; set; } = true;
  
        /// <summary>
        /// Gets or sets IpAddress
        /// </summary>
        public string IpAddress { get; set; }
  
        /// <summary>
        /// Gets or sets RPCPath
        /// </summary>
        public string RPCPath { get; set; }

        /// <summary>
        /// Gets or sets ServerRoleId
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Gets or sets ApiUserId
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
