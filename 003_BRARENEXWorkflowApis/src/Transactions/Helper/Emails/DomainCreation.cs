/*
 * Holds the values for a domain-creation email as plain data objects, with an attribute on each
 * property that pairs it with a marker. String properties carry a SimpleEmailTag holding one
 * {{...}} token. Object-valued properties carry a ComplexEmailTag holding a start and an end HTML
 * comment, and their classes repeat the same pattern one level down. The classes contain no logic,
 * so matching these markers against a template happens wherever the attributes are read.
 */
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class DomainCreation
    {
        #region properties

        [SimpleEmailTag(Name = "{{controlpanel_access}}")]
        public string PanelAccess { get; set; }

        [SimpleEmailTag(Name = "{{panel_login_name}}")]
        public string PanelLogin { get; set; }

        [SimpleEmailTag(Name = "{{panel_login_password}}")]
        public string PanelPassword { get; set; }

        [SimpleEmailTag(Name = "{{domain_name}}")]
        public string DomainName { get; set; }

        [SimpleEmailTag(Name = "{{domain_ip}}")]
        public string DomainIp { get; set; }

        [SimpleEmailTag(Name = "{{domain_access}}")]
        public string DomainAccess { get; set; }

        /// <summary>
        /// Each complex property points to a separate class, such as FtpProp here, whose string
        /// properties have their own {{...}} tags, so a value can sit two levels deep.
        /// </summary>
        [ComplexEmailTag(Start = "<!--ftp_start-->", End = "<!--ftp_end-->")]
        public FtpProp FtpProperties { get; set; }

        [ComplexEmailTag(Start = "<!--mail_start-->", End = "<!--mail_end-->")]
        public MailProp MailProperties { get; set; }

        [ComplexEmailTag(Start = "<!--dns_start-->", End = "<!--dns_end-->")]
        public DnsProp DnsProperties { get; set; }

        [ComplexEmailTag(Start = "<!--ftpsite_start-->", End = "<!--ftpsite_end-->")]
        public FtpSiteProp FtpSiteProperties { get; set; }

        #endregion end properties
    }

    public class FtpProp
    {
        #region properties

        [SimpleEmailTag(Name = "{{ftpuser_name}}")]
        public string FtpUserName { get; set; }

        [SimpleEmailTag(Name = "{{ftpuser_password}}")]
        public string FtpUserPassword { get; set; }

        #endregion end properties
    }

    public class MailProp
    {
        #region properties

        [SimpleEmailTag(Name = "{{maildomain_name}}")]
        public string MailDomainName { get; set; }

        [SimpleEmailTag(Name = "{{mailserver_ip}}")]
        public string MailServerIp { get; set; }

        /// <summary>
        /// Unlike the other tokens in this file, this one and the next two use mixed case, so they
        /// are different strings from any lowercase spelling.
        /// </summary>
        [SimpleEmailTag(Name = "{{SMTP_Server}}")]
        public string SmtpServer { get; set; }

        [SimpleEmailTag(Name = "{{Email_Admin_Url}}")]
        public string EmailAdminUrl { get; set; }

        [SimpleEmailTag(Name = "{{Email_Client_Url}}")]
        public string EmailClientUrl { get; set; }

        #endregion end properties
    }
}
