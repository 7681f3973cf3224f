/*
 * Groups a database server role's SQL and MySQL instance lists as two settable properties; both
 * lists stay null until assigned, and the getters hand back the stored list itself.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class DatabaseServerRole
    {
        private List<SqlInstance> _sqlInstances;
        private List<MySqlInstance> _mySqlInstances;

        public List<SqlInstance> SqlInstances
        {
            get { return _sqlInstances; }
            set { _sqlInstances = value; }
        }

        public List<MySqlInstance> MySqlInstances
        {
            get { return _mySqlInstances; }
            set { _mySqlInstances = value; }
        }
    }
}
