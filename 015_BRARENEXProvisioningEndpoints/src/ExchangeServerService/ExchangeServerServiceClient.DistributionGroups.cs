/*
 * Sends distribution-group operations to a remote WCF service. Every method hands its arguments
 * straight to the channel supplied by ClientBase and returns the service's reply, with no
 * checking, copying or retry in between. Most operations come as a blocking call paired with a
 * Task-returning twin, and each one reaches the same-named member on the channel. The only state
 * shared between calls is the base class's channel. One client instance therefore serves all of
 * these calls, and once a call faults that channel, a new client has to be created.
 */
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
        /// Returns the channel's task without awaiting it, so a remote fault reaches the caller
        /// only when the task is awaited. A failure to create or open the channel can still be
        /// thrown here directly.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.AddListEmailAddressAsync(groupInfo);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. Communication failures surface as
        /// exceptions, while the outcome of the operation itself is read from the returned
        /// StatusPDto, which is passed back exactly as received.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.DeleteListEmailAddress(groupInfo);
        }
        
        /// <summary>
        /// Asynchronous twin of the call above; it reaches the same remote operation and reports in
        /// the same way once awaited.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.DeleteListEmailAddressAsync(groupInfo);
        }

        /// <summary>
        /// Like every method here, groupInfo travels unmodified, so any field the service needs
        /// must be filled in by the caller.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetListPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.SetListPrimaryEmailAddress(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetListPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.SetListPrimaryEmailAddressAsync(groupInfo);
        }
        
        /// <summary>
        /// The recipient list comes back as deserialized from the reply; nothing here filters,
        /// sorts or merges it.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListAcceptedSenders(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListAcceptedSendersAsync(groupInfo);
        }
        
        /// <summary>
        /// groupInfo selects the group and toUsers carries the recipients. A null or empty toUsers
        /// is forwarded as is, and how it is handled is decided remotely.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListAcceptedSenders(groupInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListAcceptedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Mirrors the add call above, taking the same two arguments but reaching the removal
        /// operation instead.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListAcceptedSenders(groupInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListAcceptedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// The rejected-sender methods match the accepted-sender ones one for one, differing only
        /// in which contract member they reach.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListRejectedSenders(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo)
        {
            return base.Channel.GetListRejectedSendersAsync(groupInfo);
        }
        
        /// <summary>
        /// Adds to the rejected list with the same argument pairing as the accepted-sender add.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListRejectedSenders(groupInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.AddListRejectedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Blocking removal from the rejected list; its result must be checked just like the other
        /// StatusPDto replies.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListRejectedSenders(groupInfo, toUsers);
        }        
        
        /// <summary>
        /// Task-returning removal; its errors appear on await, as in the other async methods.
        /// </summary>
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers)
        {
            return base.Channel.RemoveListRejectedSendersAsync(groupInfo, toUsers);
        }
        #endregion
    }   
}
