using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Exchange storage quota package (exchangequotapackage): the hard and soft quota and the bounds of a
    /// calculated usage, in the stored unit (1024 times Exchange's); OrganizationId names the organization whose
    /// own package it is (0 for a package organizations are given).
    /// </summary>
    [Table("exchangequotapackage")]
    public class ExchangeQuotaPackage
    {
        [Key]
        public int QuotaPackageId { get; set; }

        public int OrganizationId { get; set; }

        public string PackageName { get; set; }

        public double HardQuota { get; set; }

        public double SoftQuota { get; set; }

        public double CalculationMinSize { get; set; }

        public double CalculationMaxSize { get; set; }
    }

    /// <summary>
    /// A quotable resource's measured quota of an organization on a date (organizationquotableitem); organization
    /// -1 is a server's own total.
    /// </summary>
    [Table("organizationquotableitem")]
    public class OrganizationQuotableItem
    {
        [Key]
        public int OrganizationQuotableItemId { get; set; }

        public int OrganizationId { get; set; }

        public int QuotableResourceId { get; set; }

        public double QuotaMb { get; set; }

        public int? QuotaPackageId { get; set; }

        public string UsageType { get; set; }

        public int CreatedBy { get; set; }

        public DateTime DateCreated { get; set; }

        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// A line of an organization's action log (organizationactionlog): what a run of ActionType wrote.
    /// </summary>
    [Table("organizationactionlog")]
    public class OrganizationActionLog
    {
        [Key]
        public int OrganizationActionLogId { get; set; }

        public int OrganizationId { get; set; }

        public int UserId { get; set; }

        public string ActionType { get; set; }

        public string LogData { get; set; }

        public DateTime DateCreated { get; set; }
    }
}

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A certificate requested for an organization's client access name (requestedcertificate): its name, where it
    /// stands (CurrentStatus) and the log of its last step.
    /// </summary>
    [Table("requestedcertificate")]
    public class RequestedCertificate
    {
        [Key]
        public int RequestedCertificateId { get; set; }

        public int OrganizationId { get; set; }

        public int UserId { get; set; }

        public string CertificateName { get; set; }

        public int CurrentStatus { get; set; }

        public string LogData { get; set; }

        public DateTime LastUpdated { get; set; }
    }
}
