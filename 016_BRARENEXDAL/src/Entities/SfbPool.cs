using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A Skype for Business server pool.
    /// </summary>
    public class SfbPool
    {
        [Key]
        public int SfbPoolId { get; set; }

        public string PoolName { get; set; }
    }

    /// <summary>
    /// A server of a Skype for Business pool; IsExchange marks the pool's Exchange (Unified Messaging) servers.
    /// </summary>
    public class SfbPoolServers
    {
        [Key]
        public int Id { get; set; }

        public int SfbPoolId { get; set; }

        public int ServerId { get; set; }

        public bool IsExchange { get; set; }
    }

    /// <summary>
    /// An endpoint of a SIP domain on a pool's server, one for each modality.
    /// </summary>
    public class SkypeEndpoint
    {
        [Key]
        public int EndpointId { get; set; }

        public int ServerId { get; set; }

        public string SipDomain { get; set; }

        public string Modality { get; set; }

        public string DisplayName { get; set; }

        public string UserName { get; set; }

        public string ServerRole { get; set; }
    }
}
