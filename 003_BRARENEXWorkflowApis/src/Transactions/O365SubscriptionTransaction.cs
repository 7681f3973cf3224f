using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class O365SubscriptionTransaction : Office365BaseTransaction, IO365SubscriptionTransaction
    {
        #region Services

        /// <summary>
        /// The id of the user the transaction works for.
        /// </summary>
        public int UserId { get; set; }

        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Every provider call in this class goes through it.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        /// <summary>
        /// The subscriptions' records, as the service methods read them.
        /// </summary>
        public Helper.DataGateway DataGateway { get; } = new Helper.DataGateway();

        /// <summary>
        /// The mapper of the subscriptions (Office365SubscriptionProfile).
        /// </summary>
        public new AutoMapper.IMapper Mapper { get; set; } = new AutoMapper.MapperConfiguration(cfg => cfg.AddProfile<Profiles.Office365SubscriptionProfile>()).CreateMapper();

        #endregion
    }
}
