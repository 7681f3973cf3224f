using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// A StatusModel that also carries migration users. GetBatchUsers falls back to an empty list
    /// when either the result or its MigrationUsers is null.
    /// </summary>
    public class MigrationUserListModel : StatusModel
    {
        private IList<MigrationUserModel> migrationUsers;

        public IList<MigrationUserModel> MigrationUsers
        {
            get => this.migrationUsers;

            set
            {
                this.migrationUsers = value;
            }
        }
    }
}
