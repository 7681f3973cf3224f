using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A storage quota as Exchange counts it (megabytes): a mailbox database's, an organization's or a quota
    /// package's limits, the usage measured or calculated against them and where the values came from.
    /// </summary>
    public class ExchangeDatabaseUsageDto
    {
        public string DisplayName { get; set; }
        public double HardQuota { get; set; }
        public double SoftQuota { get; set; }
        public double CalculationMinSize { get; set; }
        public double CalculationMaxSize { get; set; }
        public double Usage { get; set; }
        public string UsageType { get; set; }
        public double DatabaseSize { get; set; }
    }

    /// <summary>
    /// An organization's storage in use on Exchange (megabytes): its mailboxes' and its archives'; null where
    /// Exchange did not say.
    /// </summary>
    public class TenantQuotaUsageDto
    {
        public double? Private { get; set; }
        public double? Archive { get; set; }
    }

    /// <summary>
    /// The quota conversions of the Exchange resource sync.
    /// </summary>
    public static class ExchangeQuotaExtensions
    {
        /// <summary>
        /// The smallest positive hard and soft quota of the entries (0 where none has one), with their total usage.
        /// </summary>
        public static ExchangeDatabaseUsageDto CalculateSmallestUsage(this IEnumerable<ExchangeDatabaseUsageDto> quotas)
        {
            var list = quotas.ToList();
            return new ExchangeDatabaseUsageDto
            {
                DisplayName = "Smallest",
                HardQuota = list.Where(q => q.HardQuota > 0).Select(q => q.HardQuota).DefaultIfEmpty(0).Min(),
                SoftQuota = list.Where(q => q.SoftQuota > 0).Select(q => q.SoftQuota).DefaultIfEmpty(0).Min(),
                Usage = list.Sum(q => q.Usage),
                UsageType = "Measured Limits"
            };
        }

        /// <summary>
        /// The package's limits in Exchange's unit (stored / 1024) with the usage of the mailboxes and archives.
        /// </summary>
        public static ExchangeDatabaseUsageDto ConvertSoftHardQuota2MegaBytesExchange(this ExchangeQuotaPackage package, double? privateUsage, double? archiveUsage)
        {
            return new ExchangeDatabaseUsageDto
            {
                DisplayName = package.PackageName,
                HardQuota = package.HardQuota / 1024,
                SoftQuota = package.SoftQuota / 1024,
                CalculationMinSize = package.CalculationMinSize / 1024,
                CalculationMaxSize = package.CalculationMaxSize / 1024,
                Usage = (privateUsage ?? 0) + (archiveUsage ?? 0),
                UsageType = AppStatics.AppServiceStatics.CalculatedQuota
            };
        }

        /// <summary>
        /// As ConvertSoftHardQuota2MegaBytesExchange, the soft quota kept at or under the hard one (Exchange 2007
        /// warns before it refuses).
        /// </summary>
        public static ExchangeDatabaseUsageDto SortToExchange2007(this ExchangeQuotaPackage package, double? privateUsage, double? archiveUsage)
        {
            var usage = package.ConvertSoftHardQuota2MegaBytesExchange(privateUsage, archiveUsage);
            var hard = Math.Max(usage.HardQuota, usage.SoftQuota);
            usage.SoftQuota = Math.Min(usage.HardQuota, usage.SoftQuota);
            usage.HardQuota = hard;
            return usage;
        }

        /// <summary>
        /// The mailbox databases of a command's rows (Name, DatabaseSize in megabytes).
        /// </summary>
        public static IEnumerable<ExchangeDatabaseUsageDto> ConvertDictionary2DatabaseMailboxDto(this IList<Dictionary<string, object>> rows)
        {
            return rows.Select(r => new ExchangeDatabaseUsageDto
            {
                DisplayName = r.TryGetValue("Name", out var name) ? Convert.ToString(name) : null,
                DatabaseSize = r.TryGetValue("DatabaseSize", out var size) ? Convert.ToDouble(size) : 0
            });
        }

        /// <summary>
        /// The object written as XML by the serializer of that type.
        /// </summary>
        public static string ObjectToXmlString(this object obj, Type type)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(type).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
