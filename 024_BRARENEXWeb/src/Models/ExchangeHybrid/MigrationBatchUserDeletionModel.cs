/*
 * Carries the user name and tenant organization id needed to remove one user from a migration
 * batch. MigrationBatchOpsModel.ActionOnUser fills it from flagId and O365OrganizationId.
 */
using System.Web;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    public class MigrationBatchUserDeletionModel
    {
        private string userName;

        private int office365OrganizationId;

        public string UserName
        {
            get => this.userName;

            set
            {
                this.userName = value;
            }
        }

        public int O365OrganizationId
        {
            get => this.office365OrganizationId;

            set
            {
                this.office365OrganizationId = value;
            }
        }
    }
}
