using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The settings of an ActiveSync mailbox policy.
    /// </summary>
    [DataContract]
    public class ActiveSyncPolicyPDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DevicePolicyRefreshInterval { get; set; }

        [DataMember]
        public bool AllowNonProvisionableDevices { get; set; }

        [DataMember]
        public bool DevicePasswordEnabled { get; set; }

        [DataMember]
        public bool AlphanumericDevicePasswordRequired { get; set; }

        [DataMember]
        public string MaxInactivityTimeDeviceLock { get; set; }

        [DataMember]
        public string MinDevicePasswordLength { get; set; }

        [DataMember]
        public bool PasswordRecoveryEnabled { get; set; }

        [DataMember]
        public bool RequireDeviceEncryption { get; set; }

        [DataMember]
        public bool AttachmentsEnabled { get; set; }

        [DataMember]
        public bool AllowSimpleDevicePassword { get; set; }

        [DataMember]
        public string DevicePasswordExpiration { get; set; }

        [DataMember]
        public string DevicePasswordHistory { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }
    }
}
