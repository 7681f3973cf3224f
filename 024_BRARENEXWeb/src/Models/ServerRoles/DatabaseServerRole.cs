/*
 * Holds one database server role's identifiers, status strings and per-engine flags, together with
 * lists of SQL and MySQL instance settings.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ServerRoles
{
	public class DatabaseServerRole
	{
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        public bool SqlEnabled { get; set; }

        public bool MySqlEnabled { get; set; }

        /// <summary>
        /// Nothing here creates either list, so each may be null, and nothing here ties the lists
        /// to the two enabled flags.
        /// </summary>
        public List<SqlInstance> SqlInstances { get; set; }

		public List<MySqlInstance> MySqlInstances { get; set; }
  }
}
