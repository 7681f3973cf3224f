namespace BRARENEX.Provisioning.Endpoints.MailServerService
{
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.MailServer;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class MailServerServiceClient : ClientBase<IMailServerService>, IMailServerService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailServerServiceClient()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailServerServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailServerServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailServerServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailServerServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CheckMailDomainExists(MailDomainPDto mailManager)
        {
            return base.Channel.CheckMailDomainExists(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CheckMailDomainExistsAsync(MailDomainPDto mailManager)
        {
            return base.Channel.CheckMailDomainExistsAsync(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CreateMailDomain(MailServerPDto mailServer)
        {
            return base.Channel.CreateMailDomain(mailServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CreateMailDomainAsync(MailServerPDto mailServer)
        {
            return base.Channel.CreateMailDomainAsync(mailServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteMailDomain(MailDomainPDto mailManager)
        {
            return base.Channel.DeleteMailDomain(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteMailDomainAsync(MailDomainPDto mailManager)
        {
            return base.Channel.DeleteMailDomainAsync(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailServerPDto GetMailDomainSettings(MailDomainPDto mailManager)
        {
            return base.Channel.GetMailDomainSettings(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MailServerPDto> GetMailDomainSettingsAsync(MailDomainPDto mailManager)
        {
            return base.Channel.GetMailDomainSettingsAsync(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CreateUser(MailboxPDto mailbox)
        {
            return base.Channel.CreateUser(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CreateUserAsync(MailboxPDto mailbox)
        {
            return base.Channel.CreateUserAsync(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteUser(MailboxPDto mailbox)
        {
            return base.Channel.DeleteUser(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteUserAsync(MailboxPDto mailbox)
        {
            return base.Channel.DeleteUserAsync(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto SetUserSettings(MailboxPDto mailbox)
        {
            return base.Channel.SetUserSettings(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> SetUserSettingsAsync(MailboxPDto mailbox)
        {
            return base.Channel.SetUserSettingsAsync(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CreateMailboxAlias(MailboxPDto mailbox)
        {
            return base.Channel.CreateMailboxAlias(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CreateMailboxAliasAsync(MailboxPDto mailbox)
        {
            return base.Channel.CreateMailboxAliasAsync(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteMailboxAlias(MailboxPDto mailbox)
        {
            return base.Channel.DeleteMailboxAlias(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteMailboxAliasAsync(MailboxPDto mailbox)
        {
            return base.Channel.DeleteMailboxAliasAsync(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailboxAliasesPDto GetMailboxAliases(MailboxPDto mailbox)
        {
            return base.Channel.GetMailboxAliases(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MailboxAliasesPDto> GetMailboxAliasesAsync(MailboxPDto mailbox)
        {
            return base.Channel.GetMailboxAliasesAsync(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto CreateList(DistributionListPDto distributionList)
        {
            return base.Channel.CreateList(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> CreateListAsync(DistributionListPDto distributionList)
        {
            return base.Channel.CreateListAsync(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto DeleteList(DistributionListPDto distributionList)
        {
            return base.Channel.DeleteList(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> DeleteListAsync(DistributionListPDto distributionList)
        {
            return base.Channel.DeleteListAsync(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto AddUserToList(DistributionListPDto distributionList)
        {
            return base.Channel.AddUserToList(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> AddUserToListAsync(DistributionListPDto distributionList)
        {
            return base.Channel.AddUserToListAsync(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto RemoveUserFromList(DistributionListPDto distributionList)
        {
            return base.Channel.RemoveUserFromList(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> RemoveUserFromListAsync(DistributionListPDto distributionList)
        {
            return base.Channel.RemoveUserFromListAsync(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DistributionListsPDto GetAllLists(MailDomainPDto mailManager)
        {
            return base.Channel.GetAllLists(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<DistributionListsPDto> GetAllListsAsync(MailDomainPDto mailManager)
        {
            return base.Channel.GetAllListsAsync(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DistributionListMembersPDto GetListMembers(DistributionListPDto distributionList)
        {
            return base.Channel.GetListMembers(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<DistributionListMembersPDto> GetListMembersAsync(DistributionListPDto distributionList)
        {
            return base.Channel.GetListMembersAsync(distributionList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerMailBoxesListPDto GetUserList(MailDomainPDto mailManager)
        {
            return base.Channel.GetUserList(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ServerMailBoxesListPDto> GetUserListAsync(MailDomainPDto mailManager)
        {
            return base.Channel.GetUserListAsync(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailboxPDto GetUserSettings(MailboxPDto mailbox)
        {
            return base.Channel.GetUserSettings(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MailboxPDto> GetUserSettingsAsync(MailboxPDto mailbox)
        {
            return base.Channel.GetUserSettingsAsync(mailbox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MailDomainListPDto ListMailDomain(MailDomainPDto mailManager)
        {
            return base.Channel.ListMailDomain(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MailDomainListPDto> ListMailDomainAsync(MailDomainPDto mailManager)
        {
            return base.Channel.ListMailDomainAsync(mailManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RbxErrorsPDto RbxBackupMailServer(RbxMailDomainsPDto input)
        {
            return base.Channel.RbxBackupMailServer(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<RbxErrorsPDto> RbxBackupMailServerAsync(RbxMailDomainsPDto input)
        {
            return base.Channel.RbxBackupMailServerAsync(input);
        }
    }
}
