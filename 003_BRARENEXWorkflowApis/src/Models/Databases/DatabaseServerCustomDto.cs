/*
 * Carries two instance lists together, one of SqlInstanceDto and one of MySqlInstanceDto.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class DatabaseServerCustomDto
    {
        public List<SqlInstanceDto> SqlInstances { get; set; }
        public List<MySqlInstanceDto> MySqlInstances { get; set; }
    }
}
