using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Trigges;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Event triggers: a command kept for an entity (TriggerEntities) and one of its actions
    /// (TriggerActions, the trigger's TriggerAt), run on the server of the trigger's role, with the
    /// entity's tags filled in, each time that action is done.
    /// </summary>
    public class TriggersTransaction : TransactionBase, ITriggersTransaction
    {
        #region Triggers

        public TriggersDto GetAllTriggers(TriggerSearchDto profileSearch)
        {
            profileSearch = profileSearch ?? new TriggerSearchDto();
            profileSearch.EnsureValidRange();
            using (var scope = new UnitOfWorkScope())
            {
                var found = scope.Repository<Triggers>().Where(t => profileSearch.TriggerEntityId == 0 || t.TriggerEntityId == profileSearch.TriggerEntityId)
                    .OrderBy(t => t.TriggerName).ToList();
                return new TriggersDto
                {
                    IsSuccess = true,
                    TotalRecords = found.Count,
                    Triggers = found.Skip((profileSearch.CurrentPage - 1) * profileSearch.PageSize).Take(profileSearch.PageSize).Select(ToDto).ToList()
                };
            }
        }

        public TriggerDto AddTrigger(TriggerDto inputDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trigger = new Triggers { AddedBy = inputDto.ApiUserId };
                if (!Fill(scope, trigger, inputDto))
                {
                    return Refused(inputDto, "The trigger entity does not exist.");
                }
                scope.Repository<Triggers>().Insert(trigger);
                scope.Commit();
                return ToDto(trigger);
            }
        }

        public TriggerDto UpdateTrigger(TriggerDto inputDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trigger = scope.Repository<Triggers>().GetById(inputDto.TriggerId);
                if (trigger == null)
                {
                    return Refused(inputDto, "The trigger does not exist.");
                }
                if (!Fill(scope, trigger, inputDto))
                {
                    return Refused(inputDto, "The trigger entity does not exist.");
                }
                trigger.ModifiedBy = inputDto.ApiUserId;
                scope.Repository<Triggers>().Update(trigger);
                scope.Commit();
                return ToDto(trigger);
            }
        }

        public TriggerDto GetTriggerDetails(int triggerId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trigger = scope.Repository<Triggers>().GetById(triggerId);
                return trigger == null ? null : ToDto(trigger);
            }
        }

        public StatusDto DeleteTrigger(int triggerId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trigger = scope.Repository<Triggers>().GetById(triggerId);
                if (trigger == null)
                {
                    return new StatusDto { IsSuccess = false, Message = "The trigger does not exist." };
                }
                scope.Repository<Triggers>().Delete(trigger);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = "The trigger was deleted." };
            }
        }

        #endregion

        #region Entities, tags and actions

        public TriggerEntitiesDto GetAllTriggerEntities()
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entities = scope.Repository<TriggerEntities>().GetAll().OrderBy(e => e.EntityName)
                    .Select(e => new TriggerEntityDto { TriggerEntityId = e.TriggerEntityId, RoleId = e.RoleId, EntityName = e.EntityName }).ToList();
                return new TriggerEntitiesDto { IsSuccess = true, TriggerEntities = entities, TotalRecords = entities.Count };
            }
        }

        public TriggerTagsDto GetAllTriggerTags(TriggerTagsSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var tags = scope.Repository<TriggersTags>().Where(t => t.TriggerEntityId == searchDto.TriggerEntityId).OrderBy(t => t.TriggerTag)
                    .Select(t => new TriggerTagDto { TriggerEntityId = t.TriggerEntityId, TriggerTagId = t.TriggerTagId, TriggerId = t.TriggerId, TriggerTag = t.TriggerTag, SystemName = t.SystemName, TriggerTagSource = t.TriggerTagSource }).ToList();
                return new TriggerTagsDto { IsSuccess = true, TriggersTags = tags, TotalRecords = tags.Count };
            }
        }

        public TriggerActionsDto GetAllTriggerActions(TriggerSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var actions = scope.Repository<TriggerActions>().Where(a => a.TriggerEntityId == searchDto.TriggerEntityId).OrderBy(a => a.ActionId)
                    .Select(a => new TriggerActionDto { TriggerEntityId = a.TriggerEntityId, ActionId = a.ActionId, ActionMethod = a.ActionMethod, ActionName = a.ActionName, DisplayName = a.DisplayName }).ToList();
                return new TriggerActionsDto { IsSuccess = true, TriggerActions = actions, TotalRecords = actions.Count };
            }
        }

        #endregion

        #region Firing

        /// <summary>
        /// Runs, on the server of the role, the command of each trigger of that role whose action is
        /// the one just done (the calling method, an action's ActionMethod) on the entity of the
        /// source's type, for the source's organization or for all; each tag of the entity in the
        /// command is replaced by the source's value of that tag's property. False when one of them
        /// failed.
        /// </summary>
        /// <summary>
        /// The mailboxes the organization (its Exchange server) holds, each counting against the licence.
        /// </summary>
        public decimal GetLicensedMailBoxesCount(UnitOfWorkScope scope, int exchangeServerId)
        {
            return scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == exchangeServerId).Count();
        }

        public bool FireTigger(int serverRoleId, object sourceDto, [CallerMemberName] string actionMethod = "")
        {
            if (sourceDto == null)
            {
                return false;
            }
            List<Triggers> triggers;
            List<TriggersTags> tags;
            using (var scope = new UnitOfWorkScope())
            {
                var typeName = sourceDto.GetType().Name;
                var entityIds = scope.Repository<TriggerEntities>().Where(e => typeName.StartsWith(e.EntityName ?? "\0", StringComparison.OrdinalIgnoreCase))
                    .Select(e => e.TriggerEntityId).ToList();
                var organizationId = sourceDto.GetType().GetProperty("OrganizationId")?.GetValue(sourceDto) as int? ?? 0;
                triggers = scope.Repository<Triggers>().Where(t => t.ServerRoleId == serverRoleId && entityIds.Contains(t.TriggerEntityId)
                        && string.Equals(t.TriggerAt, actionMethod, StringComparison.OrdinalIgnoreCase)
                        && (t.OrganizationId == 0 || t.OrganizationId == organizationId)).ToList();
                tags = scope.Repository<TriggersTags>().Where(t => entityIds.Contains(t.TriggerEntityId)).ToList();
            }
            if (triggers.Count == 0)
            {
                return true;
            }

            var role = ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
            var fired = true;
            foreach (var trigger in triggers)
            {
                var command = trigger.Command ?? string.Empty;
                foreach (var tag in tags.Where(t => t.TriggerEntityId == trigger.TriggerEntityId && !string.IsNullOrEmpty(t.TriggerTag)))
                {
                    var value = sourceDto.GetType().GetProperty(tag.TriggerTagSource ?? string.Empty)?.GetValue(sourceDto);
                    command = command.Replace(tag.TriggerTag, Convert.ToString(value));
                }
                try
                {
                    var task = new EndpointsTransaction().RunHcShellCommand(role.ServerId, new List<string> { command }, role.PlatformName);
                    fired &= string.IsNullOrEmpty(task.Result.StandardError);
                }
                catch (Exception ex)
                {
                    // a trigger that could not run leaves the action done
                    LogHelper.Logger.Error("Trigger " + trigger.TriggerName + " could not run", ex);
                    fired = false;
                }
            }
            return fired;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies the input onto the row; a trigger for all organizations keeps none. False for an
        /// unknown entity.
        /// </summary>
        private static bool Fill(UnitOfWorkScope scope, Triggers trigger, TriggerDto input)
        {
            var entity = scope.Repository<TriggerEntities>().FirstOrDefault(e => e.TriggerEntityId == input.TriggerEntityId);
            if (entity == null)
            {
                return false;
            }
            trigger.TriggerName = input.TriggerName;
            trigger.TriggerAt = input.TriggerAt;
            trigger.Command = input.Command;
            trigger.TriggerEntityId = input.TriggerEntityId;
            trigger.EntityName = entity.EntityName;
            trigger.ServerRoleId = input.ServerRoleId;
            trigger.OrganizationId = input.IsForAllOrganization ? 0 : input.OrganizationId;
            return true;
        }

        private static TriggerDto ToDto(Triggers trigger)
        {
            return new TriggerDto
            {
                IsSuccess = true,
                TriggerId = trigger.TriggerId,
                TriggerName = trigger.TriggerName,
                TriggerAt = trigger.TriggerAt,
                Command = trigger.Command,
                TriggerEntityId = trigger.TriggerEntityId,
                OrganizationId = trigger.OrganizationId,
                IsForAllOrganization = trigger.OrganizationId == 0,
                EntityName = trigger.EntityName,
                ServerRoleId = trigger.ServerRoleId
            };
        }

        public BRARENEX.Workflow.Apis.Models.Exchange.TriggerExchangeDistributionListDto Create(BRARENEX.Workflow.Apis.Models.Exchange.TriggerExchangeDistributionListDto trigger)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // the organization of the event when its endpoint (server role) holds one only; else the
                // triggers kept for all organizations fire
                var organizations = scope.Repository<Organization>().Where(o => o.ServerRoleId == trigger.EndpointId).Select(o => o.OrganizationId).Take(2).ToList();
                trigger.OrganizationId = organizations.Count == 1 ? organizations[0] : 0;
            }
            return trigger;
        }

        private static TriggerDto Refused(TriggerDto input, string message)
        {
            input.IsSuccess = false;
            input.ErrorCode = message;
            input.Message = message;
            return input;
        }

        #endregion
    }
}
