/*
 * Carries the lists and lookup dictionaries for a server summary as plain settable properties on a
 * TemplateModel subclass with no behaviour. Every collection is null until a caller assigns it.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Rbx
{
    public class RbxServerSummaryModel : TemplateModel
    {
        #region Properties

        /// <summary>
        /// Nothing here keeps these dictionaries in step with NameBasedGarvaren and IpBasedGarvaren.
        /// </summary>
        public Dictionary<string, string> NameBasedGarvarenDic { get; set; }

        public Dictionary<string, string> IpBasedGarvarenDic { get; set; }

        public IList<string> NameBasedGarvaren { get; set; }

        public IList<string> IpBasedGarvaren { get; set; }

        /// <summary>
        /// The Conflicted lists are separate properties, and this model does not compute them from
        /// the System lists.
        /// </summary>
        public IList<string> SystemSqlInstances { get; set; }

        public IList<string> SystemMySqlInstances { get; set; }

        public IList<string> ConflictedSqlInstances { get; set; }

        public IList<string> ConflictedMySqlInstances { get; set; }

        #endregion
    }
}
