/*
 * Manages auto-signup records together with the sign-in workflow rows tied to them. Installing
 * saves the record, registers a workflow instance whose callback yields the new record id, and
 * then re-reads the record through the owner-filtered listing. Uninstalling removes the record and
 * clears the workflow tables with raw SQL, starting with the most dependent rows. Listing and
 * detail reads map stored entities to DTOs in memory after the query has run.
 */
using System;
using System.Data;
using Npgsql;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using AutoMapper;
using DynamicExpresso;
using BRARENEX.DAL;
using BRARENEX.DAL.Models;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using Task = Microsoft.Win32.TaskScheduler.Task;
using WebShared = BRARENEX.Common.Helpers.ConfigManager;
using Converter = System.Convert;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Models.AutoSignup;
using BRARENEX.Workflow.Apis.Transactions.Workflows;
using Newtonsoft.Json;
using WorkflowDataModel = BRARENEX.DAL.Models.Workflow;
using BRARENEX.Common.Hooks.Interfaces;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class AutoSignupTransaction : TransactionBase, IAutoSignupTransaction
    {
        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Built lazily on the first read and handed this transaction's context through
        /// InheritCaller; an instance given to the setter is used as it is, without that call.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get
            {
                if (_endpoints == null)
                {
                    _endpoints = new EndpointsTransaction();
                    _endpoints.InheritCaller(this);
                }
                return _endpoints;
            }
            set { _endpoints = value; }
        }

        /// <summary>
        /// Returns a status instead of throwing: any exception is logged and reported as an Error
        /// status with its message.
        /// </summary>
        public StatusDto InstallAutoSignup(
            AutoSignupDto input,
            int ownerId,
            string trustee,
            string scriptsToRun = "",
            bool isUpdate = false)
        {
            Models.Shared.StatusDto sts = new Models.Shared.StatusDto();
            try
            {
                // An update first uninstalls the existing record, passing ownerId as the deleting
                // user, and then edits it; a new install is always marked active.
                if (isUpdate)
                    UnInstallAutoSignup(input.AutoSignupId, ownerId);
                else
                    input.IsActive = true;

                AutoSignup inputDto = Mapper.Map<AutoSignup>(input);

                // The owner is kept only for self signups; any other record, including one with
                // IsSelf null, is stored with a null owner.
                if (inputDto.IsSelf != null && (bool)inputDto.IsSelf)
                    inputDto.OwnerId = ownerId;
                else
                    inputDto.OwnerId = null;

                if (isUpdate)
                    input.AutoSignupId = Repository.Edit(inputDto).AutoSignupId;
                else
                    input.AutoSignupId = Repository.Add(inputDto).AutoSignupId;

                // The id is copied into a local so the callback returns the saved id even after
                // input is replaced further down.
                var inputCallback = input.AutoSignupId;

                var domainIdAndEndpointPrefix = GetDomainIdAndEndpointPrefix(null, "AutoSignup");
                var workflowInstanceSignin = $@"AutoSignup|{domainIdAndEndpointPrefix}|0";
                var workflowSignin = new SigninWorkflow(workflowInstanceSignin);

                // The instance key ends in 0 and the id goes into propertySuffix, so each signup
                // gets its own workflow properties under the same instance string.
                UseTransaction(tx => tx.Workflow.GetOrAdd(
                    input: new WorkflowDataModel()
                    {
                        Tenant = workflowSignin.Tenant,
                        EndpointScriptingHash = workflowSignin.EndpointScriptingHash,
                        WorkflowInstance = workflowInstanceSignin,
                        Domain = $"{WebShared.GetAppSetting("app.account.directory.domain", "Security")}",
                        Endpoint = WebShared.GetAppSetting("app.account.directory.signUp.endpoint", "Security"),
                        ScriptsToRun = scriptsToRun
                    },
                    callback: () => inputCallback,
                    propertySuffix: input.AutoSignupId.ToString()
                    ));

                // The lookup filters on OwnerId equal to ownerId, so a signup saved with a null
                // owner is not found and the caller's input, now holding the saved id, is returned
                // instead.
                var autoSignupInstallationsDto = ListAutoSignupInstallations(
                    new AutoSignupSearchDto() { AutoSignupId = input.AutoSignupId },
                    ownerId);

                if (autoSignupInstallationsDto.TotalItems > 0)
                {
                    input = autoSignupInstallationsDto.Results.FirstOrDefault();
                }

                sts.StatusCode = StatusCodes.OK;
                sts.Message = "Method Succeeded";
                if (input != null)
                    (sts.Items ?? (sts.Items = new System.Collections.Generic.List<StatusDto>())).Add(input);
            }
            catch (Exception exc)
            {
                // Records written before the failure stay in place; the catch only reports the
                // error.
                LogException(exc);
                sts.StatusCode = StatusCodes.Error;
                sts.Message = exc.Message;
            }
            return sts;
        }

        /// <summary>
        /// Reports OK even when no record has the given id, in which case nothing is deleted.
        /// </summary>
        public StatusDto UnInstallAutoSignup(int autoSignupId, int deletedBy)
        {
            Models.Shared.StatusDto sts = new Models.Shared.StatusDto();

            try
            {
                var autoSignup = Repository.UseTransaction(
                    tx => tx.AutoSignups,
                    ctx => ctx.AutoSignupId == autoSignupId)
                    .FirstOrDefault();

                if (autoSignup != null)
                {
                    var result = Repository.Delete(new AutoSignup { AutoSignupId = autoSignupId, DeletedBy = deletedBy });

                    // The instance key is built from the record's PrimaryEndpointId; every
                    // statement below selects its rows through the WorkflowInstances row that has
                    // this key.
                    var wi = $"AutoSignup|0|{autoSignup.PrimaryEndpointId}";
                    // Rows are removed starting with those furthest from the instance; if the
                    // instance row were deleted first, these subqueries would match nothing and
                    // the dependent rows would remain.
                    var query = $@"delete from WorkflowTransactionRoles
                    where
                    WorkflowTransactionId in
                    (
                        select w.WorkflowTransactionId from WorkflowTransactions w
                        where w.WorkflowInstanceId in
                        (select WorkflowInstanceId from WorkflowInstances where WorkflowInstance = @wi)
                    )";

                    UseTransaction(tx => tx.Database.ExecuteSqlCommand(query, new NpgsqlParameter("@wi", wi)));
                    query = $@"delete from WorkflowTransactions
                    where 
                    WorkflowInstanceId in
                    (select WorkflowInstanceId from WorkflowInstances where WorkflowInstance = @wi)";


                    UseTransaction(tx => tx.Database.ExecuteSqlCommand(query, new NpgsqlParameter("@wi", wi)));
                    // The hook-link and hook deletes match only on the hook name, so they remove
                    // every hook with that name, not just the ones tied to this instance.
                    query = $@"delete from workflowtransactionhooks where HookId in (select hookid from hooks where HookName in ('{"OnReceiveAutoSignupCallback"}'))";
                    UseTransaction(tx => tx.Database.ExecuteSqlCommand(query));


                    query = $@"delete from Hooks where HookName in('{"OnReceiveAutoSignupCallback"}')";
                    UseTransaction(tx => tx.Database.ExecuteSqlCommand(query));
                    query = $@"Delete from WorkflowScriptingHistory where WorkflowInstanceId in (select WorkflowInstanceId from WorkflowInstances WHERE WorkflowInstance = @wi)";
                    UseTransaction(tx => tx.Database.ExecuteSqlCommand(query, new NpgsqlParameter("@wi", wi)));
                    query = $@"Delete from WorkflowScriptingHashHistory where WorkflowInstanceId in (select WorkflowInstanceId from WorkflowInstances WHERE WorkflowInstance = @wi)";
                    UseTransaction(tx => tx.Database.ExecuteSqlCommand(query, new NpgsqlParameter("@wi", wi)));
                    // Roles and then the instance itself go last, in one command, because every
                    // earlier statement looks the instance up by its key.
                    query = $@"
                        DELETE FROM WorkflowRoles WHERE WorkflowInstanceId in (
                        select WorkflowInstanceId 
                        FROM WorkflowInstances
                        WHERE WorkflowInstance = @wi
                        );

                        DELETE
                         FROM WorkflowInstances 
                        WHERE WorkflowInstance = @wi;
                        ";
                    // Each statement runs in its own UseTransaction call, so a failure part way
                    // through leaves the statements that already ran applied.
                    UseTransaction(tx => tx.Database.ExecuteSqlCommand(query, new NpgsqlParameter("@wi", wi)));



                }
                sts.StatusCode = StatusCodes.OK;
                sts.Message = "Method Succeeded";
            }
            catch (Exception exc)
            {
                LogException(exc);
                sts.StatusCode = StatusCodes.Error;
                sts.Message = exc.Message;
            }
            return sts;

        }

        /// <summary>
        /// Rows are loaded before mapping, so the AutoMapper mapping runs in memory; returns null
        /// when no row matches.
        /// </summary>
        public AutoSignupDto GetAutoSignupInstallationDetail(int autoSignupId)
        {
            var autoSignupInstallationDetail =
                UseTransaction(tx => tx.AutoSignups,
                ctx => ctx.AutoSignupId == autoSignupId)
                    .ToList()
                    .Select(Mapper.Map<AutoSignupDto>)
                    .FirstOrDefault();

            return autoSignupInstallationDetail;
        }

        /// <summary>
        /// Unlike the detail read, this always restricts results to ownerId, so rows with a null
        /// owner never appear here.
        /// </summary>
        public AutoSignupInstallationsDto ListAutoSignupInstallations(AutoSignupSearchDto input, int ownerId)
        {
            IQueryable<AutoSignup> data;

            // A blank or whitespace search term turns off the text filter; otherwise
            // SuccessMessage must contain the term. An AutoSignupId of 0 or null matches any
            // record, and IsGetSecretCode set to false turns that filter off.
            data = UseTransaction(tx => tx.AutoSignups,
                ctx =>
                    ctx.OwnerId == ownerId &&
                (

                    ((string.IsNullOrWhiteSpace(input.SearchTerm)
                     || (input.SearchTerm != null && input.SearchTerm.Trim() == ""))
                    || (ctx.SuccessMessage != null && ctx.SuccessMessage.Contains(input.SearchTerm)))
                    &&
                    ((input.AutoSignupId == 0 || input.AutoSignupId == null)
                     || ctx.AutoSignupId == input.AutoSignupId)
                     &&
                     ((input.IsGetSecretCode == false) || (ctx.IsGetSecretCode == input.IsGetSecretCode))
                     &&
                     ((input.IsSelf == null && input.IsShared == null) ||
                     (input.IsSelf == true && input.IsShared == false && ctx.IsSelf == input.IsSelf && ctx.IsShared == input.IsShared) ||
                     (input.IsSelf == false && input.IsShared == true && ctx.IsSelf == input.IsSelf && ctx.IsShared == input.IsShared) ||
                     (input.IsSelf == true && input.IsShared == true && (ctx.IsSelf == true || ctx.IsShared == true))
                     )
                )
                ).AsQueryable();

            // The total is counted before paging, so it reflects every match. For example, with 25
            // matches, Skip 20 and Take 10, TotalItems is 25 and Results holds 5.
            var totalCount = data.Count();

            // Skip is applied before Take, and no ordering is added here, so the page follows
            // whatever order the query returns.
            if (input.Skip != null)
                data = data.Skip(input.Skip.Value);
            if (input.Take != null)
                data = data.Take(input.Take.Value);

            return new AutoSignupInstallationsDto
            {
                TotalItems = totalCount,
                Results = data.ToList().Select(Mapper.Map<AutoSignupDto>).ToList()
            };
        }
    }
}
