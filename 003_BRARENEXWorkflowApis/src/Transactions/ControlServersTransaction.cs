namespace BRARENEX.Workflow.Apis.Transactions
{
    using Models.ControlServers;
    using Models.Shared;
    using Interfaces;

    /// <summary>
    /// Every member returns null and ignores its argument, so callers must check results before
    /// use.
    /// </summary>
    public class ControlServersTransaction : TransactionBase, IControlServersTransaction
    {
        public ControlServerDto AddUpdateControlServer(ControlServerDto controlserver)
        {
            return null;
        }

        public ControlServerDto GetControlServerDetails(int controlserverId)
        {
            return null;
        }

        public ControlServersDto GetAllControlServers(ControlServersSearchDto serversSearch)
        {
            return null;
        }

        /// <summary>
        /// A null StatusDto comes back even for a credentials update, so success can't be read from
        /// it.
        /// </summary>
        public StatusDto UpdateControlServerCredentials(ControlServerCredentialsUpdateDto updateCredentialsDto)
        {
            return null;
        }

        public StatusDto UpdateControlServer(ControlServerUpdateDto controlserverUpdateDto)
        {
            return null;
        }

        public ProvisioningServersDto GetProvisioningServers(ProvisioningServersSearchDto serversSearch)
        {
            return null;
        }

        /// <summary>
        /// Always returns null, so no credentials come back for any server id.
        /// </summary>
        public ControlServerDto GetControlServerToServerCredentials(int serverid)
        {
            return null;
        }
    }
}
