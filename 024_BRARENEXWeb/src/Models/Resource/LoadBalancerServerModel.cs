/*
 * Describes one load balancer server as plain data: id, display name, IP, role id, used quantity,
 * provider and base OS type, with no validation attributes applied.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Resource
{
    public class LoadBalancerServerModel
    {
        public int ServerId { get; set; }

        public String DisplayName { get; set; }

        public String ServerIp { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Plain int, no range enforced.
        /// </summary>
        public int UsedQuantity { get; set; }

        public String ProviderName { get; set; }

        public String BaseOsType { get; set; }
    }
}
