/*
 * Enforces billing on users with overdue invoices: it finds those past their grace and suspension
 * or deletion periods and then disables or deletes them. Disabling reaches the user's child users,
 * Exchange mailboxes, Office 365 tenants, virtual machines and DNS records on the owner's servers.
 * Each helper transaction is resolved lazily from the container on first use and can be replaced
 * through its setter. ForEachOverdueUser builds the candidate list inside one unit-of-work scope
 * and runs the action after the scope closes, so one failing user does not stop the rest. The same
 * helpers also run in reverse to enable users (flag 1) or resume resources (false).
 */
using BRARENEX.Workflow.Amazon.Models;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Autofac;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.VirtualMachines;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BillingConfig = BRARENEX.DAL.Entities.BillingConfig;
using Invoice = BRARENEX.DAL.Entities.Invoice;
using User = BRARENEX.DAL.Entities.User;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class UserServicesTransaction : ServicesBaseTransaction, IUserServicesTransaction
    {
        #region Fields
        /// <summary>
        /// Backing fields for the lazily resolved helper transactions below; each stays null until
        /// its property is first read or set.
        /// </summary>
        private IUserTransaction _usersTransaction;
        private IEmailHelperTransaction _emailHelper;
        private IVirtualizationServerTransaction _virtualTransaction;
        private IAmazonVirtualMachinesTransaction _amazonVmsTransaction;
        private IAzureVirtualMachinesTransaction _azureVmsTransaction;
        private IServersTransaction _serversTransaction;
        private IExchangeMailDomainTransaction _mailDomainTransaction;
        private IO365SubscriptionTransaction _o365SubscriptionTransaction;
        private IOrganizationTransaction _organizationTransaction;
        private IWebsitesTransaction _websites;
        private IMailDomainTransaction _mailDomains;
        private IDatabasesTransaction _databases;
        private IDnsTransaction _dns;
        #endregion                                    

		/// <summary>
		/// Every helper property follows one pattern: the getter resolves the interface from
		/// Container on first read and caches it, and the setter lets a caller inject a
		/// replacement. Setting null makes the next read resolve from the container again.
		/// </summary>
		public IUserTransaction UsersTransaction
        {
            get { return _usersTransaction ?? (_usersTransaction = Container.Resolve<IUserTransaction>()); }
            set { _usersTransaction = value; }
        }
        public IEmailHelperTransaction EmailHelper
        {
            get { return _emailHelper ?? (_emailHelper = Container.Resolve<IEmailHelperTransaction>()); }
            set { _emailHelper = value; }
        }
        public IVirtualizationServerTransaction VirtualTransaction
        {
            get { return _virtualTransaction ?? (_virtualTransaction = Container.Resolve<IVirtualizationServerTransaction>()); }
            set { _virtualTransaction = value; }
        }
        public IAmazonVirtualMachinesTransaction AmazonVmsTransaction
        {
            get { return _amazonVmsTransaction ?? (_amazonVmsTransaction = Container.Resolve<IAmazonVirtualMachinesTransaction>()); }
            set { _amazonVmsTransaction = value; }
        }
        public IAzureVirtualMachinesTransaction AzureVmsTransaction
        {
            get { return _azureVmsTransaction ?? (_azureVmsTransaction = Container.Resolve<IAzureVirtualMachinesTransaction>()); }
            set { _azureVmsTransaction = value; }
        }
        public IServersTransaction ServersTransaction
        {
            get { return _serversTransaction ?? (_serversTransaction = Container.Resolve<IServersTransaction>()); }
            set { _serversTransaction = value; }
        }
        public IExchangeMailDomainTransaction MailDomainTransaction
        {
            get { return _mailDomainTransaction ?? (_mailDomainTransaction = Container.Resolve<IExchangeMailDomainTransaction>()); }
            set { _mailDomainTransaction = value; }
        }
        public IO365SubscriptionTransaction O365SubscriptionTransaction
        {
            get { return _o365SubscriptionTransaction ?? (_o365SubscriptionTransaction = Container.Resolve<IO365SubscriptionTransaction>()); }
            set { _o365SubscriptionTransaction = value; }
        }
        public IOrganizationTransaction OrganizationTransaction
        {
            get { return _organizationTransaction ?? (_organizationTransaction = Container.Resolve<IOrganizationTransaction>()); }
            set { _organizationTransaction = value; }
        }
        public IWebsitesTransaction Websites
        {
            get { return _websites ?? (_websites = Container.Resolve<IWebsitesTransaction>()); }
            set { _websites = value; }
        }
        public IMailDomainTransaction MailDomains
        {
            get { return _mailDomains ?? (_mailDomains = Container.Resolve<IMailDomainTransaction>()); }
            set { _mailDomains = value; }
        }
        public IDatabasesTransaction Databases
        {
            get { return _databases ?? (_databases = Container.Resolve<IDatabasesTransaction>()); }
            set { _databases = value; }
        }
        public IDnsTransaction Dns
        {
            get { return _dns ?? (_dns = Container.Resolve<IDnsTransaction>()); }
            set { _dns = value; }
        }

        /// <summary>
        /// Suspends the users (not yet disabled) whose invoice is still overdue once their grace period and
        /// suspension period (SuspendAfter) have passed, under owners whose billing settings suspend users
        /// (SuspendUsers): each is disabled with the users below it, their Exchange mailboxes and Office 365
        /// tenants, and its machines are suspended.
        /// </summary>
        public StatusDto DisableUsers()
        {
            // The filter keeps only users not yet disabled; a null IsDisabled counts as 0 and so
            // qualifies. The user itself is disabled first, then the users returned as its
            // children, then its own mailbox and Office 365 tenant, and last its machines and DNS.
            return ForEachOverdueUser(c => c.SuspendUsers, d => d.SuspendAfter, user => user.IsDisabled.GetValueOrDefault() == 0, user =>
            {
                // Throwing here skips the rest of the cascade for this user, and
                // ForEachOverdueUser logs it and records it as failed.
                if (!UsersTransaction.DisableUser(user.UserId, user.OwnerId, user.OwnerId, false).IsSuccess)
                {
                    throw new InvalidOperationException("not-disabled");
                }
                EnabledDisabledUsers(user.OwnerId, user.UserId, 0);
                EnabledDisabledExchange(user.OwnerId, user.UserId, 0);
                EnabledDisabledOffice365(user.OwnerId, user.UserId, 0);
                SuspendResumeResources(user.UserId, user.OwnerId, true);
            });
        }

        /// <summary>
        /// Deletes, with the users below them (an advanced delete), the users whose invoice is still overdue once
        /// their grace period and deletion period (DeleteUserDuration) have passed, under owners whose billing
        /// settings delete users (DeleteUsersEnabled).
        /// </summary>
        public StatusDto AdvancedDelete()
        {
            // The filter accepts every user, so users already disabled by DisableUsers are also
            // deleted once the deletion period passes.
            return ForEachOverdueUser(c => c.DeleteUsersEnabled, d => d.DeleteUserDuration, user => true, user =>
            {
                if (!UsersTransaction.DeleteUserById(user.UserId, user.OwnerId, user.OwnerId, false, false, 0, true).IsSuccess)
                {
                    throw new InvalidOperationException("not-deleted");
                }
            });
        }

        /// <summary>
        /// Runs the action for each user (not deleted, matching the filter) with an overdue invoice older than the
        /// user's grace period plus the days the period picks (none: the user is skipped), whose owner's billing
        /// settings turn the job on. A user that fails is logged and the others still run; the status then fails.
        /// </summary>
        private StatusDto ForEachOverdueUser(Func<BillingConfig, bool> enabled, Func<UserBillingConfigDto, int?> period, Func<User, bool> filter, Action<User> action)
        {
            // Resolved once per run and used only for the per-user duration lookup below.
            var billingConfigs = Container.Resolve<IBillingConfigTransaction>();
            // Every invoice is measured against this one instant, so a long run does not move the
            // deadline between users.
            var now = DateTime.UtcNow;
            var users = new List<User>();
            using (var scope = new UnitOfWorkScope(true))
            {
                // The invoice list is materialised first, so the per-invoice user and config
                // lookups below run over a fixed list.
                foreach (var invoice in scope.Repository<Invoice>().FindBy(i => !i.IsDeleted && i.Status == BillingServicesTransaction.InvoiceOverDue).ToList())
                {
                    var user = scope.Repository<User>().GetById(invoice.UserId);
                    // A user already added is skipped. A user whose earlier overdue invoice did
                    // not qualify is tested again with its next one, so any single qualifying
                    // invoice is enough.
                    if (user == null || user.IsDeleted || !filter(user) || users.Any(u => u.UserId == user.UserId))
                    {
                        continue;
                    }
                    var config = BillingConfigTransaction.FindBillingConfig(scope, user.OwnerId);
                    var durations = billingConfigs.GetUserBillingStateDurations(user.UserId);
                    // With no durations, or no value for the chosen period, days stays null and
                    // the user is not selected.
                    var days = durations == null ? null : period(durations);
                    // Worked example: an invoice added 10 days ago with grace 3 and period 5 gives
                    // 3 + 5 = 8 ≤ 10, so the user is selected; with period 8 the sum is 11 > 10,
                    // so not yet. A missing DateAdded counts as now and qualifies only when grace
                    // plus days is at most 0.
                    if (config != null && enabled(config) && days != null && (invoice.DateAdded ?? now).AddDays((durations.GracePeriodDuration ?? 0) + days.Value) <= now)
                    {
                        users.Add(user);
                    }
                }
            }

            // Each entry is "UserName (message)" and is joined into ErrorDesc at the end.
            var failed = new List<string>();
            foreach (var user in users)
            {
                try
                {
                    action(user);
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, not the stack trace.
                    Logger.LogError(user.UserName + ": " + ex.Message);
                    failed.Add(user.UserName + " (" + ex.Message + ")");
                }
            }
            // Example: 5 selected users with 2 failures give IsSuccess false and "3 users done."
            // With no selected users the result is success with "0 users done."
            return new StatusDto
            {
                IsSuccess = failed.Count == 0,
                Message = (users.Count - failed.Count) + " users done.",
                ErrorDesc = failed.Count == 0 ? null : "Failed for: " + string.Join(", ", failed)
            };
        }

        /// <summary>
        /// Suspends (true) or resumes (false) every machine of the user, then refreshes DNS on the
        /// owner's servers. It returns true when everything ran, and any exception from a helper
        /// propagates to the caller.
        /// </summary>
        public bool SuspendResumeResources(int userId, int ownerId, bool isSuspend)
        {
            try
            {
                // Machines are handled in AmazonResourceId order. That field is also the
                // identifier passed to the Hyper-V calls below.
                List<tbl_LiveMachines> liveMachines = UsersTransaction.GetALLMachinesByUserId(userId).OrderBy(p => p.AmazonResourceId).ToList();

                foreach (tbl_LiveMachines vm in liveMachines)
                {
                    // A VMType matching none of the three cases is left untouched.
                    switch (vm.VMType)
                    {
                        case (int)VirtualMachineType.Amazon:
                            {
                                if (isSuspend)
                                {
                                    AmazonVmsTransaction.Suspend(vm.AmazonResourceId);
                                }
                                else
                                {
                                    AmazonVmsTransaction.Resume(vm.AmazonResourceId);
                                }
                                break;
                            }
                        case (int)VirtualMachineType.Azure:
                            {
                                // Azure takes the whole machine record and the direction flag in
                                // one call, unlike the Amazon and Hyper-V branches.
                                AzureVmsTransaction.SuspendResume(vm, isSuspend);
                                break;
                            }
                        case (int)VirtualMachineType.HyperV:
                            {
                                if (isSuspend)
                                {
                                    VirtualTransaction.PauseVirtualMachine(vm.AmazonResourceId);
                                }
                                else
                                {
                                    VirtualTransaction.ResumeVirtualMachine(vm.AmazonResourceId);
                                }
                                break;
                            }
                    }
                }

                List<usp_GetOwnersServers_Result> servers = UsersTransaction.GetServersByOwner(ownerId).ToList();

                foreach (usp_GetOwnersServers_Result server in servers)
                {
                    // The exception reported through the out parameter is not inspected; only
                    // exceptions that UpdateDNSRecord throws leave this method.
                    Exception exception;
                    if (isSuspend)
                    {
                        // The user's id is added to its child ids so the shared-server query
                        // covers the whole subtree.
                        List<int> userIds = UsersTransaction.GetAllChildUsersByParentId(userId).ToList().Select(p => p.Id).ToList();
                        userIds.Add(userId);

                        List<int> serverIds = ServersTransaction.GetSharedSeversByUserId(userId, userIds).ToList();

                        // On suspend, a server whose id is in the shared list keeps its DNS
                        // unchanged; for example, with shared ids {4, 7}, server 7 is skipped and
                        // server 9 is updated. On resume, every owner server is updated.
                        if (serverIds.Where(serverId => serverId == server.Id).ToList().Count == 0)
                        {
                            ServersTransaction.UpdateDNSRecord(server.IpAddress, out exception);
                        }
                    }
                    else
                    {
                        ServersTransaction.UpdateDNSRecord(server.IpAddress, out exception);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }                             

        /// <summary>
        /// Applies the flag to every child returned for userId, writing the IsDisabled column and
        /// then updating that child's Exchange mailbox and Office 365 tenant. It returns true or
        /// rethrows the first failure, and children processed before the failure keep their change.
        /// </summary>
        public bool EnabledDisabledUsers(int ownerId, int userId, int isDisabled)
        {
            try
            {
                IEnumerable<usp_GetChildUsers_Result> childUsers = UsersTransaction.GetAllChildUsersByParentId(userId);

                // An isDisabled of 0 disables (IsDisabled 1 is written) and 1 enables (IsDisabled 0).
                // Any other value enables but makes no Exchange or Office 365 change.
                if (isDisabled == 0) //If user is being disabled
                {
                    // Disabling walks the children in the reverse of the returned order, while
                    // enabling keeps that order.
                    childUsers = childUsers.Reverse();
                }

                foreach (usp_GetChildUsers_Result user in childUsers)
                {
                    // Runs for each child with 0 whichever direction is being applied.
                    UsersTransaction.Resources(user.Id, 0);

                    // The stored value is the inverse of the flag: 0 writes 1 and 1 writes 0.
                    IsUpdated(UsersTransaction.UpdateUser(Asignments.UpdateById<tbl_Users>(user.Id, x => x.IsDisabled, y => isDisabled == 0 ? 1 : 0)));

                    EnabledDisabledExchange(ownerId, user.Id, isDisabled);

                    EnabledDisabledOffice365(ownerId, user.Id, isDisabled);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// CheckPackageLevel picks the platform hosting the owner's Exchange and returns its server
        /// id: 1 is Hyper-V, 2 Amazon and 3 Azure, and any other level changes nothing. The Azure
        /// call takes server and user first and the mailbox values last, unlike the other two. The
        /// method always returns true.
        /// </summary>
        private bool EnabledDisabledExchange(int ownerId, int userId, int isDisabled)
        {
            switch (isDisabled)
            {
                case 0://Disable
                    {
                        int serverId = 0;
                        switch (CheckPackageLevel(ownerId, ServerRoles.Exchange, out serverId))
                        {
                            case 1:
                                // Disabling marks the mailbox inactive and passes 0 for both the
                                // mailbox and archive sizes.
                                VirtualTransaction.UpdateMailbox(false, 0, 0, serverId, userId);
                                break;
                            case 2:
                                AmazonVmsTransaction.UpdateMailbox(false, 0, 0, serverId, userId);
                                break;
                            case 3:
                                AzureVmsTransaction.UpdateMailbox(serverId, userId, false, 0, 0);
                                break;
                        }
                        break;
                    }
                case 1: //Enable
                    {
                        // Enabling makes the mailboxes active again with the stored mailbox size (exgmailbox keeps
                        // no archive size, so 0; its accountdisabled is what disabling set). A user with no
                        // stored mailbox gets no change.
                        tbl_Mailboxes mailbox = MailDomainTransaction.GetMailboxByUserId1(userId);
                        if (mailbox != null)
                        {
                            int serverId = 0;
                            switch (CheckPackageLevel(ownerId, ServerRoles.Exchange, out serverId))
                            {
                                case 1:
                                    VirtualTransaction.UpdateMailbox(mailbox.IsActive, mailbox.MailboxSize, mailbox.ArchiveSize, serverId, userId);
                                    break;
                                case 2:
                                    AmazonVmsTransaction.UpdateMailbox(mailbox.IsActive, mailbox.MailboxSize, mailbox.ArchiveSize, serverId, userId);
                                    break;
                                case 3:
                                    AzureVmsTransaction.UpdateMailbox(serverId, userId, mailbox.IsActive, mailbox.MailboxSize, mailbox.ArchiveSize);
                                    break;
                            }
                        }
                        break;
                    }
            }

            return true;
        }

        /// <summary>
        /// Works on Office 365 through ExchangeOnlineHooks, using userId as the organization id for
        /// both lookups. When a connection fails nothing changes and Disconnect is not called. The
        /// method always returns true.
        /// </summary>
        private bool EnabledDisabledOffice365(int ownerId, int userId, int isDisabled)
        {
            switch (isDisabled)
            {
                case 0://Disable user
                    {
                        // Only the first subscription's admin credentials and domain are used,
                        // even when several are returned.
                        List<usp_GetO365Subscription_Result> subscription = O365SubscriptionTransaction.GetAllByOrganizationId(userId).ToList();
                        if (subscription.Any())//Check if user has subscription
                        {
                            ExchangeOnlineHooks office365 = new ExchangeOnlineHooks(Logger);

                            if (office365.Connect(subscription.First().AdminEmail, subscription.First().DecryptedAdminPassword))
                            {
                                if (!office365.Disable(subscription.First().Domain))
                                {
                                    // When Disable reports false, all the subscription rows found
                                    // for this organization are deleted.
                                    IsDeleted(O365SubscriptionTransaction.DeleteRange(subscription));
                                }
                                office365.Disconnect();
                            }
                        }
                        break;
                    }

                case 1://Enable user
                    {
                        List<usp_GetOrganizationUsers_Result> orgUsers = OrganizationTransaction.GetAllOrgUsersByOrganizationId(userId).ToList();
                        if (orgUsers.Any())
                        {
                            int serverId = 0;
                            // Re-creating needs an Office 365 package level above 0 and a server
                            // holding both an admin name and a decrypted password; otherwise
                            // nothing happens.
                            if (CheckPackageLevel(ownerId, ServerRoles.Office365, out serverId) > 0)
                            {
                                Helpers.Servers.Server server = new Helpers.Servers.Server(serverId);
                                if (!string.IsNullOrEmpty(server.ExchangeAdmin) && !string.IsNullOrEmpty(server.DecryptedExchangeAdminPassword))
                                {
                                    ExchangeOnlineHooks office365 = new ExchangeOnlineHooks(Logger);
                                    if (office365.Connect(server.ExchangeAdmin, server.DecryptedExchangeAdminPassword))
                                    {
                                        // Only the first organization user's domain is re-created.
                                        // When Create reports false, all the organization user
                                        // rows found are deleted.
                                        if (!office365.Create(orgUsers.First().Domain))
                                        {
                                            IsDeleted(OrganizationTransaction.DeleteAllOrgUsers(orgUsers));
                                        }
                                        office365.Disconnect();
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
            return true;
        }
    }
}
