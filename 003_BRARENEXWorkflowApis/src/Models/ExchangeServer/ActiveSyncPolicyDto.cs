/*
 * Describes one ActiveSync mailbox policy as a flat set of settings, plus the status fields
 * inherited from StatusDto.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ActiveSyncPolicyDto : StatusDto
    {
        /// <summary>
        /// Name is the only member marked Required, so DataAnnotations validation rejects a policy
        /// without it.
        /// </summary>
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// This value, the inactivity lock time, the minimum password length, the expiration and
        /// the history are held as strings, so nothing here parses or range-checks them.
        /// </summary>
        public string DevicePolicyRefreshInterval { get; set; }
        public bool AllowNonProvisionableDevices { get; set; }
        public bool DevicePasswordEnabled { get; set; }
        public bool AlphanumericDevicePasswordRequired { get; set; }
        public string MaxInactivityTimeDeviceLock { get; set; }
        public string MinDevicePasswordLength { get; set; }
        public bool PasswordRecoveryEnabled { get; set; }
        public bool RequireDeviceEncryption { get; set; }
        public bool AttachmentsEnabled { get; set; }
        public bool AllowSimpleDevicePassword { get; set; }

        public string DevicePasswordExpiration { get; set; }
        public string DevicePasswordHistory { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps ServerRoleId out of serialization for serializers that honor it,
        /// so callers neither see nor send it.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
    }
}
