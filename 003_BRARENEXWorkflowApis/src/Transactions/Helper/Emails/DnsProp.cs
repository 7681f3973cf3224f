using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    /// <summary>
    /// Each property fills the template tag named in its SimpleEmailTag attribute, so renaming a
    /// tag string without changing the template leaves that placeholder unfilled. The four name
    /// server values map to separate tags, one per slot.
    /// </summary>
    public class DnsProp
    {

        /// <summary>
        /// Gets / sets  DnsZoneName
        /// </summary>
        [SimpleEmailTag(Name = "{{dnszone_name}}")]
        public string DnsZoneName { get; set; }

        /// <summary>
        /// Gets / sets  DnsServerIp
        /// </summary>
        [SimpleEmailTag(Name = "{{dnsserver_ip}}")]
        public string DnsServerIp { get; set; }

        /// <summary>
        /// Gets / sets  NameServer1
        /// </summary>
        [SimpleEmailTag(Name = "{{nameserver_1}}")]
        public string NameServer1 { get; set; }
        /// <summary>
        /// Gets / sets  NameServer2
        /// </summary>
        [SimpleEmailTag(Name = "{{nameserver_2}}")]
        public string NameServer2 { get; set; }
        /// <summary>
        /// Gets / sets  NameServer3
        /// </summary>
        [SimpleEmailTag(Name = "{{nameserver_3}}")]
        public string NameServer3 { get; set; }
        /// <summary>
        /// Gets / sets  NameServer4
        /// </summary>
        [SimpleEmailTag(Name = "{{nameserver_4}}")]
        public string NameServer4 { get; set; }
    }

    /// <summary>
    /// Holds the single value for the {{ftp_site_address}} tag in FTP site notifications.
    /// </summary>
    public class FtpSiteProp
    {

        /// <summary>
        /// Gets / sets  FtpSiteAddress
        /// </summary>
        [SimpleEmailTag(Name = "{{ftp_site_address}}")]
        public string FtpSiteAddress { get; set; }

       
    }


    /// <summary>
    /// Carries only the domain name, which fills the {{domain_name}} tag in domain deletion mails.
    /// </summary>
    public class DomainDeletion
    {

        /// <summary>
        /// Gets / sets  DomainName
        /// </summary>
        [SimpleEmailTag(Name = "{{domain_name}}")]
        public string DomainName { get; set; }

    }

   


}
