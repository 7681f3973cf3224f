using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The DNS tables of the ambient unit of work, for code that opens a scope and reaches them
    /// through the class (UnitOfWork.DnsZoneRepository) rather than an instance.
    /// </summary>
    public partial class UnitOfWork
    {
        public static Repository<ResellerDns> ResellerDnsRepository => DatabaseContext.Repository<ResellerDns>();

        public static Repository<DnsZone> DnsZoneRepository => DatabaseContext.Repository<DnsZone>();

        public static Repository<DnsRecord> DnsRecordRepository => DatabaseContext.Repository<DnsRecord>();
    }
}
