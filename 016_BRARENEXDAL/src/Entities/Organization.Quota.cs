using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The organization as the Exchange resource sync knows it: its quota packages (the active one, the default one
    /// and its own) and its names.
    /// </summary>
    public partial class Organization
    {
        public int? ActiveQuotaPackageId { get; set; }

        public int? DefaultQuotaPackageId { get; set; }

        [NotMapped]
        public ExchangeQuotaPackage ActiveQuotaPackage { get; set; }

        [NotMapped]
        public ExchangeQuotaPackage DefaultQuotaPackage { get; set; }

        [NotMapped]
        public ExchangeQuotaPackage OrganizationQuotaPackage { get; set; }

        [NotMapped]
        public string OrganizationName => SystemName;

        [NotMapped]
        public string TrimedOrganizationName => SystemName?.Trim();

        [NotMapped]
        public string ActiveDirectoryOrganization => OUPath;
    }
}
