/*
 * Carries the connection and admin-credential fields for one MySQL instance, bound by MVC from
 * posted form data and checked by localized validation attributes whose message keys sit in the
 * database-server group.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class MySqlInstance
    {
        [LocalizedRequired("database-server", "JS1")]
        public string ServerName { get; set; }

        [LocalizedRequired("database-server", "JS9")]
        public string InstallPath { get; set; }

        [LocalizedRequired("database-server", "JS2")]
        public string IpAddress { get; set; }

        [LocalizedRequired("database-server", "JS3")]
        public string Port { get; set; }

        [LocalizedRequired("database-server", "JS4")]
        public string AdminName { get; set; }

        /// <summary>
        /// AllowHtml lets a password containing characters such as &lt; pass MVC request
        /// validation, and UIHint selects the Password editor template.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("database-server", "JS5")]
        public string MySqlAdminPassword { get; set; }

        /// <summary>
        /// EqualTo finds MySqlAdminPassword by its string name, so renaming that property silently
        /// breaks the match check.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("database-server", "JS11")]
        [EqualTo("MySqlAdminPassword", "database-server", "JS6")]
        public string MySqlConfirmPassword { get; set; }

        /// <summary>
        /// Unlike the two fields above, this one carries no required or match rule.
        /// </summary>
        [AllowHtml]
        public string AdminPassword { get; set; }
    }
}
