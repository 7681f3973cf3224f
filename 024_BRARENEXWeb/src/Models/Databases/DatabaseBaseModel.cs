/*
 * Holds the server, role, provider, address and admin credentials needed to reach a database, on
 * top of the inherited status fields.
 */
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Databases
{
    public class DatabaseBaseModel : Shared.StatusModel
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Provider { get; set; }
        public string ServerName { get; set; }
        public string IpAddress { get; set; }
        public string Port { get; set; }
        public string DatabaseName { get; set; }
        public string AdminName { get; set; }

        /// <summary>
        /// AllowHtml exempts the password from MVC request validation, so characters such as angle
        /// brackets are accepted rather than rejected.
        /// </summary>
        [AllowHtml]
        public string AdminPassword { get; set; }

        public bool SkipUser { get; set; }
        public string DevicePath;
    }
}
