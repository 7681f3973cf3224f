/*
 * Carries the connection and admin-credential fields for one SQL instance, with the same
 * validation pattern as the MySQL model but an optional DatabasePath instead of a required install
 * path.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class SqlInstance
    {
        [LocalizedRequired("database-server", "JS1")]
        public string ServerName { get; set; }

        /// <summary>
        /// Has no required attribute, so an empty value passes validation.
        /// </summary>
        public string DatabasePath { get; set; }

        [LocalizedRequired("database-server", "JS2")]
        public string IpAddress { get; set; }

        [LocalizedRequired("database-server", "JS3")]
        public string Port { get; set; }

        [LocalizedRequired("database-server", "JS4")]
        public string AdminName { get; set; }

        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("database-server", "JS5")]
        public string SqlAdminPassword { get; set; }

        /// <summary>
        /// The first argument names SqlAdminPassword as a string, so a rename of that property must
        /// be repeated here.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("database-server", "JS11")]
        [EqualTo("SqlAdminPassword", "database-server", "JS6")]
        public string SqlConfirmPassword { get; set; }

        [AllowHtml]
        public string AdminPassword { get; set; }
    }
}
