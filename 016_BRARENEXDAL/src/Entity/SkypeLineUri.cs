using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.DAL.Entity
{
    /// <summary>
    /// A line URI (telephone number) added on a Skype for Business server role (table skypelineuri): the
    /// number, the role's endpoint and server it was added through, the emergency location it was given and
    /// the user it was added for.
    /// </summary>
    public class SkypeLineUri
    {
        [Key]
        public int ApiLineUriId { get; set; }
        public int AssocApiUserId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public string LineUri { get; set; }
        public int ServerEndpointId { get; set; }
        public int ServerFarmId { get; set; }
        public int? UseLocationId { get; set; }

        /// <summary>
        /// The server and role the line URI was added on (its ServerFarmId and ServerEndpointId).
        /// </summary>
        [NotMapped]
        public ServerFarm ServerFarm => new ServerFarm { ServerFarmId = ServerFarmId, ApiServerRoleId = ServerEndpointId };
    }

    /// <summary>
    /// A server and the server role a Skype resource was added on.
    /// </summary>
    public class ServerFarm
    {
        public int ServerFarmId { get; set; }
        public int ApiServerRoleId { get; set; }
    }
}
