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
        /// Required here blocks an empty display name during binding validation.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }
		public string KeyPairName { get; set; }
        public int OsTemplateId { get; set; }
        public string OsAdminName { get; set; }
        public string OsAdminPassword { get; set; }
		public string IaasTemplateName { get; set; }
        public string IaasBundleName { get; set; }
		/// <summary>
		/// Required on a non-nullable int never fails, since an unbound value defaults to 0.
		/// </summary>
		[Required]
		public int ProviderId { get; set; }
        public int OrganizationId { get; set; }
		public string SubscriptionId { get; set; }
		public string Region { get; set; }
    }
}
