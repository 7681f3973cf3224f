using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// Carries status fields from StatusDto alongside server websites, GarvaRen and database instances.
    /// Name-based and IP-based addresses appear both as dictionaries and as plain lists.
    /// </summary>
    public class RbxServerSummaryDto : StatusDto
    {        
        public Dictionary<string, string> NameBasedGarvarenDic { get; set; }
        
        public Dictionary<string, string> IpBasedGarvarenDic { get; set; }
        
        public IList<string> NameBasedGarvaren { get; set; }
        
        public IList<string> IpBasedGarvaren { get; set; }
        
        public IList<string> SqlInstances { get; set; }
        
        public IList<string> MySqlInstances { get; set; }
        
        public IList<string> SystemSqlInstances { get; set; }
        
        public IList<string> SystemMySqlInstances { get; set; }
        
        /// <summary>
        /// Conflicted instance lists are kept apart from the regular and system lists so callers
        /// can report conflicts separately.
        /// </summary>
        public IList<string> ConflictedSqlInstances { get; set; }
        
        public IList<string> ConflictedMySqlInstances { get; set; }
    }
}
