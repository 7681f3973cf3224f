/*
 * Models for VPS provisioning emails, each a flat set of string properties bound to double-brace
 * placeholders through SimpleEmailTag, with no list regions. ParkingPage and TransferWebsite share
 * the {{website_name}} placeholder, while ImportWebsite uses {{vps_website_name}}, so each
 * template must use the tags of the class that fills it.
 */
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class ParkingPage
    {
        [SimpleEmailTag(Name = "{{website_name}}")]
        public string WebsiteName { get; set; }

        [SimpleEmailTag(Name = "{{website_ip}}")]
        public string WebsiteIp { get; set; }
    }

    public class TransferWebsite
    {
        [SimpleEmailTag(Name = "{{website_name}}")]
        public string WebsiteName { get; set; }

        [SimpleEmailTag(Name = "{{target_user}}")]
        public string TargetUser { get; set; }
    }

    /// <summary>
    /// This class has five placeholders, each prefixed vps_, naming the database, its user, the
    /// provider and the server.
    /// </summary>
    public class ImportDatabase
    {
        [SimpleEmailTag(Name = "{{vps_database_name}}")]
        public string DatabaseName { get; set; }

        [SimpleEmailTag(Name = "{{vps_databaseuser_name}}")]
        public string DatabaseUserName { get; set; }

        [SimpleEmailTag(Name = "{{vps_provider_name}}")]
        public string Provider { get; set; }

        [SimpleEmailTag(Name = "{{vps_server_name}}")]
        public string ServerName { get; set; }

        [SimpleEmailTag(Name = "{{vps_server_ip}}")]
        public string ServerIp { get; set; }
    }

    public class ImportWebsite
    {
        [SimpleEmailTag(Name = "{{vps_website_name}}")]
        public string WebsiteName { get; set; }

        [SimpleEmailTag(Name = "{{ip_address}}")]
        public string IpAddress { get; set; }
    }
}
