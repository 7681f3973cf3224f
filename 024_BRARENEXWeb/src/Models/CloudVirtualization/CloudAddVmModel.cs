/*
 * Holds the fields of a request to create a cloud virtual machine. These cover the owner, the
 * resource, the OS template and its admin login, the provider, subscription and region. The
 * provisioning region adds nested models for the chosen datacenter, provider and templates, plus
 * the hours and add-on discounts used for billing.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudAddVmModel:StatusModel
    {
        public int OwnerId { get; set; }
        public int CResourceId { get; set; }
        public int VirtualMachineId { get; set; }
        public int HardDriveSize { get; set; }
        /// <summary>
        /// Model validation rejects a null, empty or blank display name, and no other string here
        /// is marked required.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }
		public string KeyPairName { get; set; }
        public int OsTemplateId { get; set; }
        public string OsAdminName { get; set; }
        public string OsAdminPassword { get; set; }
		public string IaasTemplateName { get; set; }
        public string IaasBundleName { get; set; }
		[Required]
		public int ProviderId { get; set; }
        public int OrganizationId { get; set; }
		public string SubscriptionId { get; set; }
		public string Region { get; set; }

        #region Provisioning (the machine to be made, as the provisioning pages carry it)
        /// <summary>
        /// The nested models stay null until a caller assigns them, because nothing in this class
        /// creates them.
        /// </summary>
        public CloudDatacenterModel Datecenter { get; set; }
        public CloudVmProviderModel Provider { get; set; }
        public CloudVmOsTemplateModel OsTemplate { get; set; }
        public bool IsScale { get; set; }
        public CloudVmServiceTemplateModel VirtualMachineTemplate { get; set; }
        /// <summary>
        /// The type is written with its full namespace because that namespace is not imported here.
        /// </summary>
        public BRARENEX.Web.Models.KeyValuePairVerification.KeyValuePairVerificationModel KeyValuePairModel { get; set; }
        public int VirtualMachineQuantityId { get; set; }
        public string OsVersion { get; set; }
        /// <summary>
        /// The hours the machine is billed for first (those left in the month).
        /// </summary>
        public int HourCount { get; set; }
        public int CategoryId { get; set; }
        /// <summary>
        /// The discounts of the backup, extra disk and extra network card ordered with the machine.
        /// </summary>
        public decimal VmBackup { get; set; }
        public decimal VmDisk { get; set; }
        public decimal ExtraNic { get; set; }
        #endregion
    }
}
