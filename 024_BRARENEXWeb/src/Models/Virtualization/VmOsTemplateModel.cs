/*
 * Describes an operating system disk template for the add-ostemplate form, extending
 * TemplateModel. Validation comes only from attributes: each required field pairs the form name
 * add-ostemplate with its own key, and ConfirmPassword must equal OsAdminPassword. The remaining
 * server, provider, repository, network and usage properties have no validation attributes here.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Iaas;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmOsTemplateModel : TemplateModel
    {
        public int OsTemplateId { get; set; }

        [LocalizedRequired("add-ostemplate", "JS1")]
        public string DisplayName { get; set; }

        [LocalizedRequired("add-ostemplate", "JS3")]
        public string VhdPath { get; set; }

        /// <summary>
        /// UIHint "Password" makes MVC render this field with the Password editor template, which
        /// by default is a masked input.
        /// </summary>
        [LocalizedRequired("add-ostemplate", "JS2")]
        [UIHint("Password")]
        public string OsAdminPassword { get; set; }

        /// <summary>
        /// Both attributes use key JS12, so an empty confirmation and a mismatch with
        /// OsAdminPassword share one message key.
        /// </summary>
        [LocalizedRequired("add-ostemplate", "JS12")]
		[EqualTo("OsAdminPassword", "add-ostemplate", "JS12")]
        [UIHint("Password")]
        public string ConfirmPassword { get; set; }

        public int ServerRoleId { get; set; }
        public int ResourceComponentPropId { get; set; }
        public object TemplateProperties { get; set; }
        public string BaseOsType { get; set; }
        public string IaasRefId { get; set; }
        public string BaseOsSystemName { get; set; }
        public string ServerName { get; set; }
        public int ServerId { get; set; }
        public string ProviderName { get; set; }
        public string UsageCount { get; set; }
        public bool KeyValueVerification { get; set; }
        [LocalizedRequired("add-ostemplate", "JS9")]
        public int TemplateSize { get; set; }
        public bool IsWindows { get; set; }
        public int GenerationType { get; set; }

        public IaasConfigsModel IaasOSTempConfig { get; set; }

        [LocalizedRequired("add-ostemplate", "JS7")]
        public string AdminName { get; set; }

        public string PublicNetworkName { get; set; }
        public string PrivateNetworkName { get; set; }
        public int RepositoryId { get; set; }
        public int ProviderId { get; set; }
        public bool Cache { get; set; }
        public string RepositoryDisplayName { get; set; }
        /// <summary>
        /// This value is read-only and built on every read. With ServerName "hv01" and BaseOsType
        /// "Windows" it yields "hv01 (Windows)". A null part formats as empty, giving " (Windows)".
        /// </summary>
        public string ServerDisplayName { get { return string.Format("{0} ({1})", ServerName, BaseOsType); } }

        public bool IsDynamicMemoryEnabled { get; set; }
        /// <summary>
        /// Required only while IsDynamicMemoryEnabled is true. When that flag is false, StartUpRam
        /// and MinimumRam go unchecked. Each uses its own key, JS10 and JS11.
        /// </summary>
        [RequiredIf("IsDynamicMemoryEnabled", Operator.EqualTo, true, "add-ostemplate", "JS10")]
        public int StartUpRam { get; set; }
        [RequiredIf("IsDynamicMemoryEnabled", Operator.EqualTo, true, "add-ostemplate", "JS11")]
        public int MinimumRam { get; set; }

        public int RoleId { get; set; }

        /// <summary>
        /// The template offered first on the add form, the hypervisor it is for ("Hv": Hyper-V), and the
        /// version and operating system it installs.
        /// </summary>
        public bool IsDefault { get; set; }
        public string BrokerType { get; set; }
        public string VersionName { get; set; }
        public int OperatingSystemId { get; set; }
    }
}
