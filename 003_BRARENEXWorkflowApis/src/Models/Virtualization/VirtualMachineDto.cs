/*
 * Carries the data for one virtual machine through the workflow APIs, extending StatusDto with
 * identity, sizing, OS template, network, snapshot, ownership and job values. Members marked
 * IgnoreDataMember are kept out of serialized output, so they only travel between server-side
 * steps, while the unmarked ones form the payload that clients send and receive. Members whose
 * JsonProperty sets NullValueHandling.Ignore are left out of the JSON entirely when null rather
 * than written as null. Validation attributes on a few members let model validation reject a
 * request before any workflow step reads it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;
using DynamicExpresso;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineDto : StatusDto
    {
        public int VirtualMachineId { get; set; }
        public int OwnerId { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only names, since AllowEmptyStrings is left
        /// at its default of false.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// NonZero is a custom attribute from the validation namespace; the int defaults to 0 when
        /// a request omits the field.
        /// </summary>
        [NonZero]
        public int OsTemplateId { get; set; }
        public string OsTemplate { get; set; }
        public string OsAdminName { get; set; }
        /// <summary>
        /// Unlike AdminPassword further down, this password is Required and carries no Encrypt
        /// attribute, so a request without it fails validation.
        /// </summary>
        [Required]
        public string OsAdminPassword { get; set; } //Requested by UI and needed durign creation..Will not be set in model. Instead it will be encryptedaand saved directly to db
        

        [IgnoreDataMember]
        public string IaasBundleName { get; set; } 
        [IgnoreDataMember]
        public string IaasTemplateName { get; set; } 
        public int RamSize { get; set; }
        public int HardDriveSize { get; set; }
        public int CpuCores { get; set; }

        public int CResourceId { get; set; }
        


        [IgnoreDataMember]
        public  bool BootFromCD { get; set; }
        [IgnoreDataMember]
        public  bool NumLockEnabled { get; set; }

        public int ServerId { get; set; }

        public string VirtualMachineGuid { get; set; }
        [IgnoreDataMember]
        public string SnapshotId { get; set; } //Used in Assign vm operation
        /// <summary>
        /// When this is null the key is omitted from the JSON, so clients see no
        /// VirtualizationServerName key instead of a null value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirtualizationServerName { get; set; }
        [IgnoreDataMember]
        public string Name { get; set; }
        [IgnoreDataMember]
        public string Location { get; set; }
        [IgnoreDataMember]
        public string VirtualMachinesRootPath { get; set; }
        [IgnoreDataMember]
        public string ServerIp { get; set; }
        /// <summary>
        /// Only NumberOfSnapshots below is serialized; a count stored here alone never reaches the
        /// response.
        /// </summary>
        [IgnoreDataMember]
        public int NumSnapShots { get; set; }
        public int NumberOfSnapshots { get; set; }
        [IgnoreDataMember]
        public bool  DvdInstalled { get; set; }
        [IgnoreDataMember]
        public bool PublicNetworkEnabled { get; set; }
        [IgnoreDataMember]
        public bool PrivateNetworkEnabled { get; set; }
        public int PublicVLanId { get; set; }
        public int PrivateVLanId { get; set; }
        [IgnoreDataMember]
        public string VirtualHardDrivePath { get; set; }
        public string VmStatus { get; set; }
        public int ProviderId  { get; set; }
        public int ServerRoleId { get; set; } //Owning server

        public string OwnerName { get; set; }
        [IgnoreDataMember]
        public string SourceVhdPath { get; set; }
        /// <summary>
        /// This is a public field, not a property; Json.NET still serializes it, omitting it when
        /// null, while an empty list is written as an empty array.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<VMIPAddressDto> IpAddresses;
        [IgnoreDataMember]
        public bool IsDVDDriveInstalled { get; set; }
        [IgnoreDataMember]
        public bool IsDVDPrimary { get; set; }
        [IgnoreDataMember]
        public bool DeleteVmSubTree { get; set; }
        /// <summary>
        /// PublicNetwork and PrivateNetwork are omitted from JSON when null, but ManagementNetwork
        /// is never serialized at all.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public VirtualNetworkDto PublicNetwork { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public VirtualNetworkDto PrivateNetwork { get; set; }
        [IgnoreDataMember]
        public VirtualNetworkDto ManagementNetwork { get; set; }
        [IgnoreDataMember]
        public string ComputerName { get; set; }
        /// <summary>
        /// This password is serialized and marked Encrypt, while OsTemplatePassword below is both
        /// marked Encrypt and kept out of serialized output.
        /// </summary>
        [Encrypt]
        public string AdminPassword { get; set; } //This one needed for windows and also in update
        [IgnoreDataMember]
        public bool ExtendHd { get; set; }
        public int VHDSize { get; set; }
        public string Platform { get; set; }
        [IgnoreDataMember]
        public string JobName { get; set; }
        [IgnoreDataMember]
        public string LastJobID { get; set; }
        [IgnoreDataMember]
        public string OperationName { get; set; }
        public string ErrorReason { get; set; }
        [IgnoreDataMember]
        public string GuestOsName { get; set; }
        [IgnoreDataMember]
        [Encrypt]
        public string OsTemplatePassword { get; set; }
        public string ExternalSwitchId { get; set; }
        public string InternalSwithcId { get; set; }

        /// <summary>
        /// These two lists have no NullValueHandling setting, so a null list is written as null in
        /// the JSON.
        /// </summary>
        public IList<IpAddressDto> PublicIpAddresses { get; set; }
        
        public IList<IpAddressDto> PrivateIpAddresses { get; set; }

        [IgnoreDataMember]
        public  bool WaitForJobToFinish { get; set; }

        /// <summary>
        /// The violation report stays server-side and is not returned in the serialized payload.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public string NewStatus { get; set; }
        public VirtualMachineStateDto State { get; set; }
        public string ProviderName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KeyPairName { get; set; }
        public bool IsWindows { get; set; }
        public string PlatformName { get; set; }

        [IgnoreDataMember]
        public int GenerationType { get; set; }
        /// <summary>
        /// Nullable, so unlike the int fields an unset value stays null instead of 0.
        /// </summary>
        [IgnoreDataMember]
        public int? AddedBy { get; set; }

        [IgnoreDataMember]
        public bool ExpandRequired { get; set; }
        public bool OnPremises { get; set; }
        /// <summary>
        /// Omitted from JSON when null, so responses without a thumbnail carry no Thumbnail key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Thumbnail { get; set; }
        [IgnoreDataMember]
        public string PublicNetworkName { get; set; }
        [IgnoreDataMember]
        public string PrivateNetworkName { get; set; }
        [IgnoreDataMember]
        public bool IsRepository { get; set; }
        [IgnoreDataMember]
        public bool CacheEnabled { get; set; }
        [IgnoreDataMember]
        public int RepositoryId{ get; set; }
        [IgnoreDataMember]
        public int TemplateSize { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }
        /// <summary>
        /// Omitted from JSON when null, so the absence of the key is what a client sees when no
        /// dynamic memory settings are present.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public VirtualMachineDynamicMemoryDto DynamicMemory { get; set; }
    }
}
