/*
 * Extends the owner, type, user name and page values inherited from StatsBase with one role's
 * figures: a role name and id, a count and a total count. Its MapData override reads nothing from
 * the row, leaves every property unchanged and reports success.
 */
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Entities
{
    public class UserStats : StatsBase
    {
        #region Properties

        public string RoleName { get; set; }

        public int UsersRoleId { get; set; }

        public int Count { get; set; }

        public int TotalCount { get; set; }

        #endregion Properties

        #region Map Data Method
        /// <summary>
        /// Map data to object.
        /// </summary>
        /// <param name="row">object data row</param>
        /// <returns>return true or false</returns>
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion Map Data Method
    }
}
