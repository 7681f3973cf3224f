/*
 * Carries the owner id, statistics type, user name, current page and page size that the statistics
 * entities share through inheritance.
 */
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Entities
{
    public class StatsBase : BusinessBaseObject
    {
        #region Properties

        public int OwnerId { get; set; }

        public string StatsType { get; set; }

        public string UserName { get; set; }

        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        #endregion Properties
    }
}
