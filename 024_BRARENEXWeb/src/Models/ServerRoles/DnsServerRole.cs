/*
 * Holds the settings of a DNS server role as a plain data model, along with a list of DnsRecord
 * entries for that role. Several path, name-server, email and timing properties carry
 * LocalizedRequired, each given the section "dns-server" and its own message key. The remaining
 * properties carry no validation attribute.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class DnsServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        /// <summary>
        /// Pairs with DnsServerTypes: the SelectList holds the choices, and this string holds the
        /// chosen value.
        /// </summary>
        public string SelectedDnsServerType { get; set; }
        [LocalizedRequired("dns-server", "JS8")]
        public string DnsPath { get; set; }
        [LocalizedRequired("dns-server", "JS15")]
        public string SimpleDnsExePath { get; set; }
        [LocalizedRequired("dns-server", "JS1")]
        public string NameServer1 { get; set; }
        [LocalizedRequired("dns-server", "JS2")]
        public string NameServer2 { get; set; }
        /// <summary>
        /// Unlike the first two name servers, NameServer3 and NameServer4 are not marked required.
        /// Ns3Enabled and Ns4Enabled are separate flags.
        /// </summary>
        public string NameServer3 { get; set; }
        public string NameServer4 { get; set; }
        [LocalizedRequired("dns-server", "JS3")]
        public string EmailAddress { get; set; }
        public string SpfRecord { get; set; }
        public bool DnsEnabled { get; set; }
        public bool IsSecondaryOnly { get; set; }
        public bool SecondaryEnabled { get; set; }
        public bool SpfEnabled { get; set; }
        public bool Ns3Enabled { get; set; }
        public bool Ns4Enabled { get; set; }
        public int Ns2ServerRoleId { get; set; }
        public int Ns3ServerRoleId { get; set; }
        public int Ns4ServerRoleId { get; set; }
        /// <summary>
        /// These timing values are non-nullable ints, so each always holds a number and is 0 when
        /// never set. A required check can never find them null.
        /// </summary>
        [LocalizedRequired("dns-server", "JS4")]
        public int RefreshTime { get; set; }
        [LocalizedRequired("dns-server", "JS5")]
        public int NumberOfRetries { get; set; }
        [LocalizedRequired("dns-server", "JS6")]
        public int ExpireTime { get; set; }
        [LocalizedRequired("dns-server", "JS7")]
        public int Ttl { get; set; }
        [LocalizedRequired("dns-server", "JS9")]
        public string ConfFilePath { get; set; }
        [LocalizedRequired("dns-server", "JS10")]
        public string DnsPidFilePath { get; set; }
        public string DnsServiceFilePath { get; set; }
        public bool ChrootEnvironment { get; set; }
        public string ChrootDirectoryPath { get; set; }
        public SelectList DnsServerTypes { get; set; }
        /// <summary>
        /// DnsRecords is not initialised in this class, so it stays null until something assigns
        /// it. Each DnsRecord keeps Preference as a string rather than a number.
        /// </summary>
        public List<DnsRecord> DnsRecords { get; set; }
        public string Platform { get; set; }

        public string Ns1LiveIp { get; set; }
        public string Ns2LiveIp { get; set; }
        public string Ns3LiveIp { get; set; }
        public string Ns4LiveIp { get; set; }
    }

    public class DnsRecord
    {
        public string Name { get; set; }
        public string Data { get; set; }
        public string Preference { get; set; }
        public string Type { get; set; }
    }
}
