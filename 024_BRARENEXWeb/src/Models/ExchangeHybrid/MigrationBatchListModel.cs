/*
 * Carries a list of migration batches and an organization id, and inherits the members of
 * StatusModel.
 */
namespace BRARENEX.Web.Models.ExchangeHybrid
{
    using BRARENEX.Web.Models.Shared;
    using System.Collections.Generic;

    public class MigrationBatchListModel: StatusModel
    {
        public MigrationBatchListModel()
        {
        }

        public IList<MigrationBatchInfoModel> MigrationBatches { get; set; }

        public int O365OrganizationId { get; set; }
    }
}
