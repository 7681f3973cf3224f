/*
 * Describes one IP address on a server as a StatusDto subtype: its network settings, type, role,
 * pool, limit and the virtual machine it may serve. Validation attributes mark the server id and
 * the address, mask and gateway as needed. Json.NET leaves several optional strings out of its
 * output when they are null.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class IpAddressDto : StatusDto
    {    
        #region public props
      
        /// <summary>
        /// NonZero covers the server id. An int missing from the request deserializes as 0.
        /// </summary>
        [NonZero]
        public int ServerId { get; set; }

        /// <summary>
        /// Json.NET omits this property from serialized output when it is null, and the same holds
        /// for every member with this JsonProperty setting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerIP { get; set; }

        public int IpAddressId { get; set; }

        /// <summary>
        /// With default settings, Required rejects null, empty and whitespace-only strings.
        /// </summary>
        [Required]
        public string IpAddress { get; set; }

        public string IpType { get; set; }

            
        public int IpTypeId { get; set; }
        [Required]
        public string SubnetMask { get; set; }

        [Required]
        public string Gateway { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PreferredDns { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AlternateDns { get; set; }

            
        public int ServerRoleId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Pool { get; set; }

            
        public int VirtualMachineId { get; set; }

            
        public int Limit { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirtualMachineName { get; set; }

        /// <summary>
        /// A blocked address is given to no machine.
        /// </summary>
        public bool IsBlocked { get; set; }
            
        /// <summary>
        /// This member is marked IgnoreDataMember, so serializers that honor that attribute neither
        /// read nor write it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Whether the address is of the public network (true unless told otherwise) or of the
        /// internal one.
        /// </summary>
        public bool? External { get; set; }

        /// <summary>
        /// This is nullable like External, so a request that omits it can be told apart from one
        /// that sends false.
        /// </summary>
        public bool? Internal { get; set; }

        #endregion
}
}
