using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ExchangeResourceMailboxTransaction
    {
        #region Queries of the resource-mailbox routes

        /// <summary>
        /// The first resource mailbox that matches, or null.
        /// </summary>
        public ExchangeResourceMailbox Retrieve(Expression<Func<ExchangeResourceMailbox, bool>> where)
        {
            return RetrieveMany(where).FirstOrDefault();
        }

        /// <summary>
        /// The resource mailboxes (rooms, equipment) not deleted that match: each mailbox's newest
        /// database-mailbox row with its addresses and its organization's owner.
        /// </summary>
        public IEnumerable<ExchangeResourceMailbox> RetrieveMany(Expression<Func<ExchangeResourceMailbox, bool>> where)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope(false, false))
            {
                var organizations = uow.GetDbSet<Organization>().GetAll().ToDictionary(x => x.OrganizationId);
                return uow.GetDbSet<CExchangeDBMailbox>()
                    .Where(x => x.MarkForDelete == 0 && x.MapExchangeMailboxID != null).ToList()
                    .Where(x => x.ExchangeMailbox != null && x.ExchangeMailbox.MarkForDelete == 0 &&
                                (x.ExchangeMailbox.MailboxType == MailboxTypeOptions.RoomMailbox || x.ExchangeMailbox.MailboxType == MailboxTypeOptions.EquipmentMailbox))
                    .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime).DistinctBy(x => x.MapExchangeMailboxID)
                    .Select(x => ToResourceMailbox(x, organizations.TryGetValue(x.OrganizationId, out var organization) ? organization : null))
                    .Where(where.Compile()).ToList();
            }
        }

        /// <summary>
        /// Disables or enables the resource mailbox on its organization's Exchange server and records
        /// its state (UserStatus 0 disabled, 1 enabled).
        /// </summary>
        public StatusDto UpdateResourceMailboxStatus(int mailboxId, bool isDisabled)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var row = uow.GetDbSet<CExchangeDBMailbox>().FirstOrDefault(x => x.MapExchangeMailboxID == mailboxId && x.MarkForDelete == 0);
                if (row == null)
                    return Refused(Resources.Messages.Failure);
                var pdto = new ExchangeMailboxSettingsPDto { UserPrincipalName = row.UsrPrincipalName, OrganizationName = GetOrganizationDetail(row.OrganizationId)?.SystemName };
                var exchange = ExchangeOf(GetOrganizationDetail(row.OrganizationId), pdto);
                var status = isDisabled ? StatusOf(exchange.DisableMailbox(pdto)) : StatusOf(exchange.EnableMailbox(pdto));
                if (status.IsSuccess)
                {
                    row.UserStatus = isDisabled ? 0 : 1;
                    row.ModifiedDateTime = DateTime.Now;
                    uow.SaveChanges();
                }
                return status;
            }
        }

        /// <summary>
        /// Removes the resource mailbox from its organization's Exchange server and marks its mailbox
        /// rows deleted.
        /// </summary>
        public StatusDto DeleteResourceMailbox(int mailboxId)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var rows = uow.GetDbSet<CExchangeDBMailbox>().Where(x => x.MapExchangeMailboxID == mailboxId && x.MarkForDelete == 0).ToList();
                var mailbox = uow.GetDbSet<CExchangeMailbox>().FirstOrDefault(x => x.ExchangeMailboxId == mailboxId && x.MarkForDelete == 0);
                if (mailbox == null || !rows.Any())
                    return Refused(Resources.Messages.Failure);
                var organization = GetOrganizationDetail(rows.First().OrganizationId);
                var pdto = new ExchangeMailboxSettingsPDto { UserPrincipalName = mailbox.UsrPrincipalName, OrganizationName = organization?.SystemName };
                var status = StatusOf(ExchangeOf(organization, pdto).DeleteUser(pdto));
                if (status.IsSuccess)
                {
                    rows.ForEach(x => x.MarkForDelete = 1);
                    mailbox.MarkForDelete = 1;
                    uow.SaveChanges();
                }
                return status;
            }
        }

        /// <summary>
        /// Adds the resource mailbox (by its address) to the organization's lists of the ids given, or removes it from
        /// them, on its Exchange server; answers the lists it is then a member of (their ids as RecipientId). No ids (null)
        /// changes nothing and only reads. A refusal part-way leaves the lists before it changed.
        /// </summary>
        public List<ExchangeRecipientDto> ChangeResourceMailboxLists(int mailboxId, IEnumerable<int> listIds, bool join)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope(false, false))
            {
                var row = uow.GetDbSet<CExchangeDBMailbox>().FirstOrDefault(x => x.MapExchangeMailboxID == mailboxId && x.MarkForDelete == 0)
                    ?? throw new InvalidOperationException(ExgMailboxTransaction.WorkflowExchangeMessages.MailboxNotFound);
                var organization = GetOrganizationDetail(row.OrganizationId);
                var pdto = new ExchangeMailboxSettingsPDto { UserPrincipalName = row.UsrPrincipalName, OrganizationName = organization.SystemName };
                var exchange = ExchangeOf(organization, pdto);
                var lists = uow.GetDbSet<ActiveDirectoryObject>().Where(x => x.OrganizationId == row.OrganizationId && !x.IsDeleted).ToList();
                var chosen = (listIds ?? new List<int>()).Select(id => lists.FirstOrDefault(x => x.ActiveDirectoryObjectId == id)
                    ?? throw new InvalidOperationException(ExgMailboxTransaction.WorkflowExchangeMessages.ListNotFound)).ToList();
                foreach (var list in chosen)
                {
                    var group = new ExchangeGroupSettingPDto { OrganizationName = organization.SystemName, Name = list.DisplayName, PrimarySmtpAddress = list.Email };
                    var members = new MemberListPDto { Members = new List<string> { row.UsrPrincipalName } };
                    var status = StatusOf(join ? exchange.AddMemberToListBulk(group, members) : exchange.RemoveMemberFromListBulk(group, members));
                    if (!status.IsSuccess)
                        throw new InvalidOperationException(status.Message);
                }
                return (exchange.GetAllListsOfUser(pdto)?.Recipients ?? new Dictionary<string, string>())
                    .Select(x => new ExchangeRecipientDto { EmailAddress = x.Key, DisplayName = x.Value, RecipientId = lists.FirstOrDefault(l => l.Email == x.Key)?.ActiveDirectoryObjectId ?? 0 }).ToList();
            }
        }

        private static ExchangeResourceMailbox ToResourceMailbox(CExchangeDBMailbox row, Organization organization)
        {
            var mailbox = row.ExchangeMailbox;
            var view = new ExchangeResourceMailbox
            {
                Id = mailbox.ExchangeMailboxId,
                ExchangeMailboxId = mailbox.ExchangeMailboxId,
                ResourceId = row.ResourceId,
                MailboxType = mailbox.MailboxType.ToString(),
                DisplayName = mailbox.DisplayName,
                UserPrincipalName = mailbox.UsrPrincipalName,
                EmailAddress = mailbox.UsrPrincipalName,
                AccountName = mailbox.UsrPrincipalName?.Split('@')[0],
                MailDomainName = mailbox.UsrPrincipalName?.Split('@').Last(),
                AccountDisabled = row.UserStatus == 0,
                OrganizationId = row.OrganizationId,
                OwnerId = organization?.OwnerId ?? 0,
                ServerRoleId = organization?.ServerRoleId ?? 0,
                Company = organization?.Name,
                HexGuid = row.ResourceId.ToString("x8"),
                CreatedOn = row.CreatedTime,
                ModifiedOn = row.ModifiedDateTime ?? row.UpdatedTime ?? row.CreatedTime
            };
            view.ExchangeResourceMailboxDetail.ExchangeResourceMailboxEmails = new[] { mailbox.UsrPrincipalName }
                .Concat(row.CProxyAddresses.Select(x => x.EmailAddress)).Where(x => !string.IsNullOrEmpty(x)).Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(x => new ExchangeRecipientDto { EmailAddress = x, DisplayName = mailbox.DisplayName, UserHexguid = view.HexGuid, PrimarySmtpAddress = mailbox.UsrPrincipalName }).ToList();
            return view;
        }

        #endregion
    }
}
