/*
 * Plain data carrier for a MySQL instance, with no base class or validation attributes and the
 * port kept as text.
 */
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Databases
{
    public class MySqlInstanceModel
    {
        public int ServerRoleId { get; set; }
        public string ServerName { get; set; }
        public string InstallPath { get; set; }
        public string IpAddress { get; set; }
        public string Port { get; set; }
    }
}
