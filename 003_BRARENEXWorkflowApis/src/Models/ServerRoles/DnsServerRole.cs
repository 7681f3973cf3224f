/*
 * Holds the settings for a DNS server role as plain properties over private fields, with no logic
 * of its own. It covers executable, configuration, PID, service and chroot paths, and up to four
 * name servers with their enable flags, role ids and live IPs. It also holds four integer timing
 * values, SPF settings and a list of DnsRecord entries. Validation is declared only through
 * attributes: RequiredIf ties a property's requirement to the current value of another property
 * named by string, and Required marks the timing values. The class never checks these rules
 * itself.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class DnsServerRole
    {
        private string _dnsPath;
        private string _simpleDnsExePath;
        private string _SelectedDnsServerType;
        private string _platform;
        private string _nameServer1;
        private string _nameServer2;
        private string _nameServer3;
        private string _nameServer4;
        private string _emailAddress;
        private string _spfRecord;
        private bool _dnsEnabled;
        private bool _isSecondaryOnly;
        private bool _secondaryEnabled;
        private bool _spfEnabled;
        private bool _ns3Enabled;
        private bool _ns4Enabled;
        /// <summary>
        /// The three role ids are ints, so an id never assigned reads as 0; only NS2 to NS4 have
        /// one, and NS1 has none.
        /// </summary>
        private int _ns2ServerRoleId;
        private int _ns3ServerRoleId;
        private int _ns4ServerRoleId;
        /// <summary>
        /// These four timing values have no unit or range check in this class; each reads as 0
        /// until set.
        /// </summary>
        private int _refreshTime;
        private int _numberOfRetries;
        private int _expireTime;
        private int _ttl;
        private string _ns1LiveIp;
        private string _ns2LiveIp;
        private string _ns3LiveIp;
        private string _ns4LiveIp;
        private string _confFilePath;
        private string _dnsPidFilePath;
        private string _dnsServiceFilePath;
        private bool _chrootEnvironment;
        private string _chrootDirectoryPath;
        /// <summary>
        /// Null until assigned; DnsRecords returns this same list, so edits made through the getter
        /// change this object's records.
        /// </summary>
        private List<DnsRecord> _dnsRecords;

        /// <summary>
        /// SimpleDnsExePath's RequiredIf rule reads this property by its name string and compares
        /// it with "simpledns", so renaming the property detaches that rule without a compile
        /// error.
        /// </summary>
        public string SelectedDnsServerType
        {
            get { return _SelectedDnsServerType; }
            set { _SelectedDnsServerType = value; }
        }

        /// <summary>
        /// The condition names PlatForm, the property spelled with a capital F, as a string;
        /// renaming PlatForm without updating this text would break the rule without a compile
        /// error.
        /// </summary>
        [RequiredIf("PlatForm", Operator.NotEqualTo, "linux")]
        public string DnsPath
        {
            get { return _dnsPath; }
            set { _dnsPath = value; }
        }

        [RequiredIf("SelectedDnsServerType", Operator.EqualTo, "simpledns")]
        public string SimpleDnsExePath
        {
            get { return _simpleDnsExePath; }
            set { _simpleDnsExePath = value; }
        }

        /// <summary>
        /// NameServer1, NameServer2 and EmailAddress share this same rule, keyed on IsSecondaryOnly
        /// being false; the last argument is passed to RequiredIf unchanged.
        /// </summary>
        [RequiredIf("IsSecondaryOnly", Operator.EqualTo, false, "10000000")]
        public string NameServer1
        {
            get { return _nameServer1; }
            set { _nameServer1 = value; }
        }

        [RequiredIf("IsSecondaryOnly", Operator.EqualTo, false, "10000000")]
        public string NameServer2
        {
            get { return _nameServer2; }
            set { _nameServer2 = value; }
        }

        /// <summary>
        /// NameServer3 and NameServer4 carry no attribute, so Ns3Enabled and Ns4Enabled do not make
        /// them required in this class.
        /// </summary>
        public string NameServer3
        {
            get { return _nameServer3; }
            set { _nameServer3 = value; }
        }

        public string NameServer4
        {
            get { return _nameServer4; }
            set { _nameServer4 = value; }
        }

        [RequiredIf("IsSecondaryOnly", Operator.EqualTo, false, "10000000")]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { _emailAddress = value; }
        }

        /// <summary>
        /// SpfRecord is independent of SpfEnabled here; nothing links the flag to whether the
        /// record is present.
        /// </summary>
        public string SpfRecord
        {
            get { return _spfRecord; }
            set { _spfRecord = value; }
        }

        public bool DnsEnabled
        {
            get { return _dnsEnabled; }
            set { _dnsEnabled = value; }
        }

        public bool IsSecondaryOnly
        {
            get { return _isSecondaryOnly; }
            set { _isSecondaryOnly = value; }
        }

        public bool SecondaryEnabled
        {
            get { return _secondaryEnabled; }
            set { _secondaryEnabled = value; }
        }

        public bool SpfEnabled
        {
            get { return _spfEnabled; }
            set { _spfEnabled = value; }
        }

        public bool Ns3Enabled
        {
            get { return _ns3Enabled; }
            set { _ns3Enabled = value; }
        }

        public bool Ns4Enabled
        {
            get { return _ns4Enabled; }
            set { _ns4Enabled = value; }
        }

        public int Ns2ServerRoleId
        {
            get { return _ns2ServerRoleId; }
            set { _ns2ServerRoleId = value; }
        }

        public int Ns3ServerRoleId
        {
            get { return _ns3ServerRoleId; }
            set { _ns3ServerRoleId = value; }
        }

        public int Ns4ServerRoleId
        {
            get { return _ns4ServerRoleId; }
            set { _ns4ServerRoleId = value; }
        }

        /// <summary>
        /// Because RefreshTime and the other timing properties are non-nullable ints, an omitted
        /// value holds 0 rather than null.
        /// </summary>
        [Required]
        public int RefreshTime
        {
            get { return _refreshTime; }
            set { _refreshTime = value; }
        }

        [Required]
        public int NumberOfRetries
        {
            get { return _numberOfRetries; }
            set { _numberOfRetries = value; }
        }

        [Required]
        public int ExpireTime
        {
            get { return _expireTime; }
            set { _expireTime = value; }
        }

        [Required]
        public int Ttl
        {
            get { return _ttl; }
            set { _ttl = value; }
        }

        public string ConfFilePath
        {
            get { return _confFilePath; }
            set { _confFilePath = value; }
        }

        public string DnsPidFilePath
        {
            get { return _dnsPidFilePath; }
            set { _dnsPidFilePath = value; }
        }

        public string DnsServiceFilePath
        {
            get { return _dnsServiceFilePath; }
            set { _dnsServiceFilePath = value; }
        }

        /// <summary>
        /// ChrootEnvironment and ChrootDirectoryPath are stored separately; nothing here requires a
        /// path when the flag is true.
        /// </summary>
        public bool ChrootEnvironment
        {
            get { return _chrootEnvironment; }
            set { _chrootEnvironment = value; }
        }

        public string ChrootDirectoryPath
        {
            get { return _chrootDirectoryPath; }
            set { _chrootDirectoryPath = value; }
        }

        public List<DnsRecord> DnsRecords
        {
            get { return _dnsRecords; }
            set { _dnsRecords = value; }
        }

        public string PlatForm
        {
            get { return _platform; }
            set { _platform = value; }
        }

        /// <summary>
        /// The four live IP strings sit beside NameServer1 to NameServer4 without validation; each
        /// live IP is paired with its name server by name only.
        /// </summary>
        public string Ns1LiveIp
        {
            get { return _ns1LiveIp; }
            set { _ns1LiveIp = value; }
        }

        public string Ns2LiveIp
        {
            get { return _ns2LiveIp; }
            set { _ns2LiveIp = value; }
        }

        public string Ns3LiveIp
        {
            get { return _ns3LiveIp; }
            set { _ns3LiveIp = value; }
        }

        public string Ns4LiveIp
        {
            get { return _ns4LiveIp; }
            set { _ns4LiveIp = value; }
        }
    }
}
