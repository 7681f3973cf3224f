using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Helpers
{
    public static class DataHelper
    {
        /// <summary>
        /// The managed data centers: each server kept in servers.
        /// </summary>
        public static List<int> GetDcList()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<BRARENEX.DAL.Entities.Servers>().Entities.Select(s => s.ServerId).ToList();
            }
        }
    }
}
