namespace BRARENEX.Provisioning.Endpoints.ExchangeServerService
{
    using System.ServiceModel;
    using System.Threading.Tasks;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Exchange;
    
    
    public partial class ExchangeServerServiceClient : System.ServiceModel.ClientBase<IExchangeServerService>, IExchangeServerService
    {
        #region DistributionGroup
        /// <summary>
        /// Every asynchronous method here returns a null Task rather than a completed one, so
        /// awaiting the result or calling ContinueWith on it throws NullReferenceException; callers
        /// must check for null first.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.AddListEmailAddressAsync(groupInfo);
        }
        
        /// <summary>
        /// Returns default(StatusPDto) without any service call, so the group's addresses stay as
        /// they were whatever groupInfo holds, including null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.DeleteListEmailAddress(groupInfo);
        }
        
        /// <summary>
        /// The Task-returning counterpart of DeleteListEmailAddress; it yields null, so it cannot
        /// be awaited.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.DeleteListEmailAddressAsync(groupInfo);
        }

        /// <summary>
        /// Returns the default StatusPDto for any input; no primary address is changed.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetListPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.SetListPrimaryEmailAddress(groupInfo);
        }
        
        /// <summary>
        /// Yields a null Task, so the synchronous SetListPrimaryEmailAddress is the only one of
        /// this pair whose result can be used directly.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetListPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.SetListPrimaryEmailAddressAsync(groupInfo);
        }
        
        /// <summary>
        /// The returned list is default(ExchangeRecipientListPDto) for every group, so callers
        /// cannot tell an empty accepted-sender list from an unknown group.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListAcceptedSenders(groupInfo);
        }
        
        /// <summary>
        /// Null Task; check before awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListAcceptedSendersAsync(groupInfo);
        }
        
        /// <summary>
        /// toUsers is neither read nor validated, so null, empty or duplicate entries all give the
        /// same default status.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListAcceptedSenders(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Null Task; check before awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListAcceptedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Nothing is removed whatever toUsers holds; the default status is returned.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListAcceptedSenders(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Null Task; check before awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListAcceptedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Same rule as GetListAcceptedSenders: the default list comes back for any group.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListRejectedSenders(groupInfo);
        }
        
        /// <summary>
        /// Null Task; check before awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListRejectedSendersAsync(groupInfo);
        }
        
        /// <summary>
        /// toUsers is ignored, and the default status comes back for any input.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListRejectedSenders(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Null Task; check before awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListRejectedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// No sender is removed; the default status is returned.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListRejectedSenders(groupInfo, toUsers);
        }        
        
        /// <summary>
        /// Null Task; check before awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListRejectedSendersAsync(groupInfo, toUsers);
        }
        #endregion
    }   
}
