using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Eenums;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    /// <summary>
    /// Identifies one migration batch by name for an operation on it. O365OrganizationId and
    /// OrganizationId are stored separately, and setting one never changes the other.
    /// </summary>
    public class MigrationBatchOpsModel
    {
        private string name;
        
        private int organizationId;
        private int office365OrganizationId;
        
        public string Name
        {
            get => this.name;

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// This is 0 when unset, because int has no null.
        /// </summary>
        public int O365OrganizationId
        {
            get => this.office365OrganizationId;

            set
            {
                this.office365OrganizationId = value;
            }
        }

        public int OrganizationId
        {
            get => this.organizationId;

            set
            {
                this.organizationId = value;
            }
        }

        #region Batch operations

        private const string SessionKey = "MigrationBatchOpsModel";

        /// <summary>
        /// The source endpoint whose batches are listed.
        /// </summary>
        public string EndpointName { get; set; }

        /// <summary>
        /// The batch an operation is on.
        /// </summary>
        public string BatchName { get; set; }

        public int PageSize { get; set; }

        public int Page { get; set; }

        /// <summary>
        /// The user an operation on a batch's user is on.
        /// </summary>
        public string flagId { get; set; }

        public IList<MigrationBatchInfoModel> MigrationBatches { get; set; }

        public IList<MigrationUserModel> MigrationUsers { get; set; }

        /// <summary>
        /// The outcome of the last operation, shown once on the list.
        /// </summary>
        public StatusModel LastStatus { get; set; }

        /// <summary>
        /// Keeps the endpoint and the organizations the signed-in user works on (in the session) for the operations
        /// that follow.
        /// </summary>
        public static void SetModel(string endpoint, int organizationId, int o365OrganizationId)
        {
            var model = GetModel();
            model.EndpointName = endpoint ?? model.EndpointName;
            model.OrganizationId = organizationId;
            model.O365OrganizationId = o365OrganizationId;
        }

        /// <summary>
        /// The model kept in the signed-in user's session (a new one the first time).
        /// </summary>
        public static MigrationBatchOpsModel GetModel()
        {
            var session = HttpContext.Current.Session;
            var model = session[SessionKey] as MigrationBatchOpsModel;
            if (model == null)
                session[SessionKey] = model = new MigrationBatchOpsModel();
            return model;
        }

        /// <summary>
        /// The endpoint's batches, with their state, as the tenant tells them.
        /// </summary>
        public MigrationBatchOpsModel GetHealthMigrationBatches()
        {
            Name = EndpointName;
            var list = new ExchangeHybridServiceClient().GetAllEndpointBatches(this);
            MigrationBatches = list?.MigrationBatches ?? new List<MigrationBatchInfoModel>();
            if (list != null && !list.IsSuccess)
                LastStatus = list;
            return this;
        }

        public void StartMigrationBatch()
        {
            Name = BatchName;
            LastStatus = new ExchangeHybridServiceClient().StartBatch(this);
        }

        public void CompleteBatch()
        {
            Name = BatchName;
            LastStatus = new ExchangeHybridServiceClient().CompleteBatch(this);
        }

        public void DeleteMigrationBatch()
        {
            Name = BatchName;
            LastStatus = new ExchangeHybridServiceClient().DeleteBatch(this);
        }

        /// <summary>
        /// The batch's users, with their state.
        /// </summary>
        public MigrationBatchOpsModel GetBatchUsers()
        {
            Name = BatchName;
            var list = new ExchangeHybridServiceClient().GetMigrationUsers(this);
            MigrationUsers = list?.MigrationUsers ?? new List<MigrationUserModel>();
            return this;
        }

        /// <summary>
        /// Does the operation on the batch's user flagId.
        /// </summary>
        public void ActionOnUser(ExchangeOPerations operation)
        {
            if (operation == ExchangeOPerations.RemoveMigrationBatchUser)
                LastStatus = new ExchangeHybridServiceClient().RemoveBatchUser(new MigrationBatchUserDeletionModel { UserName = flagId, O365OrganizationId = O365OrganizationId });
        }

        #endregion
    }
}
