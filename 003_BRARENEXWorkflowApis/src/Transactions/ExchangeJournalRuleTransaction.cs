/*
 * Sets up, lists, deletes and switches on or off an organization's Exchange journal rule, keeping
 * the Exchange server and the database rows in step. Setup checks the request against the
 * database, then makes the change on the server, and writes the row only after the server accepts
 * it. Each public method opens its own UnitOfWorkScope. That scope is used for every read and
 * write in the call. Delete and enable/disable talk to the server first too, then report the
 * database result as an HTTP status code inside a StatusDto.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;
using BRARENEX.Common;
using Newtonsoft.Json;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Providers;
using BRARENEX.Workflow.Apis.Queries;
using BRARENEX.Workflow.Apis.Queries.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared.Enums;
using BRARENEX.DAL.Entities;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Exposes the journal rule operations and two collaborators, built on first use. Server access
    /// goes through ExchangeOf, and results are turned into statuses by Refused and StatusOf.
    /// </summary>
    public class ExchangeJournalRuleTransaction : ExchangeBaseTransaction, IExchangeJournalRuleTransaction
    {
        /// <summary>
        /// Backing fields for the lazily created collaborators; a value assigned through the
        /// setters replaces the default instance.
        /// </summary>
        private ITriggersTransaction _triggersTransaction;
        private IEndpointsTransaction _endpointsTransaction;
        /// <summary>
        /// The getter creates a TriggersTransaction on first read and keeps it, so later reads
        /// return the same instance unless the setter replaces it.
        /// </summary>
        public ITriggersTransaction Triggers
        {
            get { return this._triggersTransaction ?? (this._triggersTransaction = new TriggersTransaction()); }
            set { this._triggersTransaction = value; }
        }
        /// <summary>
        /// Same lazy pattern as Triggers, for an EndpointsTransaction.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return this._endpointsTransaction ?? (this._endpointsTransaction = new EndpointsTransaction()); }
            set { this._endpointsTransaction = value; }
        }
        /// <summary>
        /// Validates the request, sets the rule up on the server, then adds or updates the database
        /// row for the resource, organization and account. It returns the request object with
        /// ApiStatusCode set to Success. Every failure leaves as an HttpResponseException:
        /// validation errors carry their own code, a server refusal is a BadRequest, and anything
        /// else is ErrorOccuredWhileProcessing.
        /// </summary>
        public ExchangeJournalRuleDto SetupOrganizationJournalRule(ExchangeJournalRuleDto jRuleDetails)
        {
            // Written inside the validation lambda and read after it returns, so the lambda can
            // report which check failed as well as whether it passed.
            int apiStatusCode = 0;
            try
            {
                Tuple<int, ExchangeJournalRule> tuple = null;

                // One scope serves validation, the organization and rule lookups and the final
                // upsert.
                var uow = new UnitOfWorkScope();

                // check for validations
                bool? isValid = CommonHelper.GetTryResult(() =>
                {
                    var resourceRepo = uow.Resources;
                    var serverRepo = uow.ServerRoles;

                    //check weather requested resourceId is exist or not
                    var resource = resourceRepo.GetById(jRuleDetails.ResourceId);
                    // A missing resource stops validation here, so the server role check is not
                    // reached.
                    if (resource == null)
                    {
                        apiStatusCode = (int)ApiStatusCodes.ResourceIdIsInvalid;
                        return false;
                    }

                    //check weather requested RoleId is exist or not
                    if (jRuleDetails.SetupBy == JournalRuleSetupBy.ServerRole)
                    {
                        // The server role is checked only when SetupBy is ServerRole; other setup
                        // modes skip this lookup.
                        var serverRole = serverRepo.GetById(jRuleDetails.ServerRole.Value);
                        if (serverRole == null)
                        {
                            apiStatusCode = (int)ApiStatusCodes.JournalRule_ServerRoleInvalid;
                            return false;
                        }
                    }

                    // Success is set only after every applicable check has passed.
                    apiStatusCode = (int)ApiStatusCodes.Success;
                    return true;

                });

                // A false result uses the code the lambda stored, for example ResourceIdIsInvalid
                // for an unknown resource. A null result has no stored reason and maps to
                // ErrorOccuredWhileProcessing.
                if (isValid == null || isValid == false)
                {
                    // error occured 
                    var returnCode = isValid.HasValue ? (ApiStatusCodes)apiStatusCode : ApiStatusCodes.ErrorOccuredWhileProcessing;
                    // This HttpResponseException passes through the outer catch unchanged, so the
                    // specific status code reaches the caller.
                    throw HttpResponseExceptionHelper.GetHttpResponseException(returnCode);
                }

                // the rule is set up on the organization's Exchange server first, in place of the one it had; a refusal changes nothing
                var organization = uow.Repository<Organization>().GetById(jRuleDetails.OrganizationId);
                // The server DTO falls back to the organization's MailboxDatabaseName when the
                // request gives no database. The password goes only into this DTO; the row written
                // below sets no password field.
                var pdto = new JournalRulePDto
                {
                    OrganizationName = organization.SystemName, JournalRuleName = jRuleDetails.JournalRuleName, JournalingMailbox = jRuleDetails.JournalingMailbox,
                    JournalingMailboxPassword = jRuleDetails.JournalingMailboxPassword, MailboxDatabase = jRuleDetails.MailboxDatabase ?? organization.MailboxDatabaseName,
                    MailboxSize = jRuleDetails.MailboxSize, Enabled = jRuleDetails.IsEnabled
                };
                // the rule the resource had (an unnamed one too): set up again under its name, it is taken off first and put back if the new one is refused
                var had = uow.ExchangeJournalRules.FirstOrDefault(e => e.ResourceId == jRuleDetails.ResourceId && e.OrganizationId == jRuleDetails.OrganizationId && e.AccountId == jRuleDetails.AccountId);
                // Rebuilds the stored rule as a server DTO. A null name becomes "", a missing
                // database borrows the new rule's database, and a null IsEnabled counts as
                // enabled.
                var old = had == null ? null : new JournalRulePDto { OrganizationName = organization.SystemName, JournalRuleName = had.JournalRuleName ?? "", JournalingMailbox = had.JournalingMailbox, MailboxDatabase = had.MailboxDatabase ?? pdto.MailboxDatabase, MailboxSize = had.MailboxSize, Enabled = had.IsEnabled ?? true };
                // Names are compared case-insensitively, with a null request name treated as "".
                // For example, stored "Journal1" and requested "journal1" give true, so the old
                // rule is replaced in place. Stored "A" and requested "B" give false.
                var again = old != null && string.Equals(old.JournalRuleName, pdto.JournalRuleName ?? "", StringComparison.OrdinalIgnoreCase);
                // The returned object is used for every server call below. When there is no stored
                // rule, the new DTO is passed in both positions.
                var exchange = ExchangeOf(organization, pdto, old ?? pdto);
                // With the same name, the old rule is removed before the new one is set up, so the
                // two never exist together under one name.
                if (again)
                    exchange.RemoveOrganizationJournalRule(old);
                // A null result is handled the same as a result whose IsSucceed is false.
                var setUp = exchange.SetupOrganizationJournalRule(pdto);
                if (setUp == null || !setUp.IsSucceed)
                {
                    // Only the same-name case removed anything before setup, so only that case
                    // puts the old rule back. The result of the restore is not checked.
                    if (again)
                        exchange.SetupOrganizationJournalRule(old);
                    // The refusal body is built by Refused from the request and the server's
                    // message, or Messages.Failure when the server returned nothing. Being an
                    // HttpResponseException, it keeps its BadRequest status through the outer
                    // catch.
                    throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest)
                    {
                        Content = new ObjectContent<ExchangeJournalRuleDto>(Refused(jRuleDetails, setUp?.StatusMessage ?? Messages.Failure), new JsonMediaTypeFormatter())
                    });
                }
                // the rule it had under another name is taken off the server, as its row takes the new one
                if (old != null && !again)
                    exchange.RemoveOrganizationJournalRule(old);

                // Reached only after the server accepted the rule. The match key is resource,
                // organization and account, the same key used to find the old rule above.
                tuple = CommonHelper.GetTryResult(() =>
                {
                    // AddOrUpdate takes the match predicate and a callback that fills the entity.
                    // The callback runs for both a new and an existing row, and Item1 of the
                    // result carries the DAL status.
                    return uow.GetGenericRepository<ExchangeJournalRule>().AddOrUpdate(e =>
                        e.ResourceId == jRuleDetails.ResourceId &&
                        e.OrganizationId == jRuleDetails.OrganizationId &&
                        e.AccountId == jRuleDetails.AccountId,
                        entity =>
                        {
                            // The request values are copied as given. MailboxDatabase stays null
                            // here even when the server received the organization's default
                            // database.
                            entity.ResourceId = jRuleDetails.ResourceId;
                            // The stored status is always Success, because a failed setup never
                            // reaches this write.
                            entity.ApiStatusCode = (int)ApiStatusCodes.Success;
                            entity.OrganizationId = jRuleDetails.OrganizationId;
                            entity.OwnerId = jRuleDetails.OwnerId;
                            entity.JournalRuleName = jRuleDetails.JournalRuleName;
                            entity.JournalingMailbox = jRuleDetails.JournalingMailbox;
                            entity.MailboxDatabase = jRuleDetails.MailboxDatabase;
                            entity.MailboxSize = jRuleDetails.MailboxSize;
                            entity.MailboxQuota = jRuleDetails.MailboxQuota;
                            entity.JournalAdmin = jRuleDetails.JournalAdmin;
                            entity.OrganizationName = jRuleDetails.OrganizationName;
                            entity.ResourceName = jRuleDetails.ResourceName;
                            entity.SetupBy = (int)jRuleDetails.SetupBy;
                            entity.ServerRole = jRuleDetails.ServerRole;
                            entity.AccountId = jRuleDetails.AccountId;
                            entity.AccountName = jRuleDetails.AccountName;

                            // The audit fields come from the request on both insert and update, so
                            // an update takes the CreatedBy and CreatedDate the request carries.
                            entity.CreatedBy = jRuleDetails.CreatedBy;
                            entity.CreatedDate = jRuleDetails.CreatedDate;
                            entity.UpdatedBy = jRuleDetails.UpdatedBy;
                            entity.UpdatedDate = jRuleDetails.UpdatedDate;

                            // Rule state flags, copied one for one from the request.
                            entity.IsEnabled = jRuleDetails.IsEnabled;
                            entity.IsBlocked = jRuleDetails.IsBlocked;
                            entity.BlockJournalGeneration = jRuleDetails.BlockJournalGeneration;
                            entity.BlockJournalGenerationAlert = jRuleDetails.BlockJournalGenerationAlert;

                            
                            // Message logging, retry and alert settings, copied as given. No field
                            // is validated or transformed on the way to the row.
                            entity.MessageAddress = jRuleDetails.MessageAddress;
                            entity.MessageLogUrl = jRuleDetails.MessageLogUrl;
                            entity.MessageConfigurationId = jRuleDetails.MessageConfigurationId;
                            entity.MessageRetryLimitExceeded = jRuleDetails.MessageRetryLimitExceeded;
                            entity.RetryMessageId = jRuleDetails.RetryMessageId;
                            entity.RetryMessageRetryCount = jRuleDetails.RetryMessageRetryCount;
                            entity.MessageRetryFromFolder = jRuleDetails.MessageRetryFromFolder;
                            entity.MessageRetryCount = jRuleDetails.MessageRetryCount;
                            entity.MessageRetryDelay = jRuleDetails.MessageRetryDelay;
                            entity.MessageEmailFrom = jRuleDetails.MessageEmailFrom;
                            entity.MessageToEmail = jRuleDetails.MessageToEmail;
                            entity.MessageSubject = jRuleDetails.MessageSubject;
                            entity.MessageRetryLimitExceededExceededAlert = jRuleDetails.MessageRetryLimitExceededExceededAlert;
                            entity.MessageIsLogLargeTransmissions = jRuleDetails.MessageIsLogLargeTransmissions;
                            entity.MessageMaximumKbSize = jRuleDetails.MessageMaximumKbSize;
                            entity.JournalMessageLogEditTriggerAlert = jRuleDetails.JournalMessageLogEditTriggerAlert;
                            entity.MessageLogEditTriggerDisabled = jRuleDetails.MessageLogEditTriggerDisabled;

                            //trigger information
                            entity.JournalPassAlert = jRuleDetails.JournalPassAlert;
                            // The pass group continues with keyword, string and regex matching
                            // options, then agent, descriptor, routing rule and endpoint
                            // membership flags.
                            entity.JournalPassKeyword = jRuleDetails.JournalPassKeyword;
                            entity.JournalPassHasString = jRuleDetails.JournalPassHasString;
                            entity.JournalPassHasExpression = jRuleDetails.JournalPassHasExpression;
                            entity.JournalPassRegEx = jRuleDetails.JournalPassRegEx;
                            entity.JournalPassAddOrUpdate = jRuleDetails.JournalPassAddOrUpdate;
                            entity.JournalPassAddActivityActions = jRuleDetails.JournalPassAddActivityActions;
                            entity.JournalPassAddActivityActionsAll = jRuleDetails.JournalPassAddActivityActionsAll;
                            entity.JournalPassAddAttachment = jRuleDetails.JournalPassAddAttachment;
                            entity.JournalPassModifyPosition = jRuleDetails.JournalPassModifyPosition;

                            entity.JournalPassAddAgentCount = jRuleDetails.JournalPassAddAgentCount;
                            entity.JournalPassRemoveAgentCount = jRuleDetails.JournalPassRemoveAgentCount;
                            entity.JournalPassModifyAgentCountCount = jRuleDetails.JournalPassModifyAgentCountCount;
                            entity.JournalPassAgentStatusSet = jRuleDetails.JournalPassAgentStatusSet;
                            entity.JournalPassAgentStatusCanceled = jRuleDetails.JournalPassAgentStatusCanceled;

                            entity.JournalPassAddDescriptor = jRuleDetails.JournalPassAddDescriptor;
                            entity.JournalPassRemoveDescriptor = jRuleDetails.JournalPassRemoveDescriptor;
                            entity.JournalPassModifyDescriptor = jRuleDetails.JournalPassModifyDescriptor;
                            entity.JournalPassAddDescsReferencingGivenSkill = jRuleDetails.JournalPassAddDescsReferencingGivenSkill;
                            entity.JournalPassRemoveDescsReferencingGivenSkill = jRuleDetails.JournalPassRemoveDescsReferencingGivenSkill;
                            entity.JournalPassModifyDescsReferencingGivenSkill = jRuleDetails.JournalPassModifyDescsReferencingGivenSkill;
                            entity.JournalPassAddDescriptorPhoneNumbers = jRuleDetails.JournalPassAddDescriptorPhoneNumbers;
                            entity.JournalPassRemoveDescriptorPhoneNumbers = jRuleDetails.JournalPassRemoveDescriptorPhoneNumbers;
                            entity.JournalPassModifyDescriptorPhoneNumbers = jRuleDetails.JournalPassModifyDescriptorPhoneNumbers;
                            entity.JournalPassDescriptorPhoneNumbersSet = jRuleDetails.JournalPassDescriptorPhoneNumbersSet;
                            entity.JournalPassDescriptorPhoneNumbersCanceled = jRuleDetails.JournalPassDescriptorPhoneNumbersCanceled;
                            entity.JournalPassEditDescriptorMaximumOneDesignatedDefaultPhone = jRuleDetails.JournalPassEditDescriptorMaximumOneDesignatedDefaultPhone;
                            entity.JournalPassEditDescriptorMaximumOneDesignatedDefaultEmail = jRuleDetails.JournalPassEditDescriptorMaximumOneDesignatedDefaultEmail;

                            entity.JournalPassAddDescriptorRoutingRule = jRuleDetails.JournalPassAddDescriptorRoutingRule;
                            entity.JournalPassRemoveDescriptorRoutingRule = jRuleDetails.JournalPassRemoveDescriptorRoutingRule;
                            entity.JournalPassModifyDescriptorRoutingRule = jRuleDetails.JournalPassModifyDescriptorRoutingRule;
                            entity.JournalPassDescriptorRoutingRuleSet = jRuleDetails.JournalPassDescriptorRoutingRuleSet;
                            entity.JournalPassDescriptorRoutingRuleCanceled = jRuleDetails.JournalPassDescriptorRoutingRuleCanceled;

                            entity.JournalPassAddEndpointMembershipChange = jRuleDetails.JournalPassAddEndpointMembershipChange;
                            entity.JournalPassRemoveEndpointMembershipChange = jRuleDetails.JournalPassRemoveEndpointMembershipChange;
                            entity.JournalPassModifyEndpointMembershipChange = jRuleDetails.JournalPassModifyEndpointMembershipChange;
                            entity.JournalPassAddMembersToAnEndpoint = jRuleDetails.JournalPassAddMembersToAnEndpoint;
                            entity.JournalPassRemoveMembersToAnEndpoint = jRuleDetails.JournalPassRemoveMembersToAnEndpoint;
                            entity.JournalPassModifyMembersToAnEndpoint = jRuleDetails.JournalPassModifyMembersToAnEndpoint;
                            entity.JournalPassAddEndpointsAnEndpointIsAddedTo = jRuleDetails.JournalPassAddEndpointsAnEndpointIsAddedTo;
                            entity.JournalPassRemoveEndpointsAnEndpointIsAddedTo = jRuleDetails.JournalPassRemoveEndpointsAnEndpointIsAddedTo;
                            entity.JournalPassModifyEndpointsAnEndpointIsAddedTo = jRuleDetails.JournalPassModifyEndpointsAnEndpointIsAddedTo;
                            entity.JournalPassEndpointMembershipChangeSet = jRuleDetails.JournalPassEndpointMembershipChangeSet;
                            entity.JournalPassEndpointMembershipChangeCanceled = jRuleDetails.JournalPassEndpointMembershipChangeCanceled;

                            // The fail group follows the same pattern as the pass group. It adds
                            // its own flags for a blocked message log, missing elements or IDs,
                            // and position values out of range.
                            entity.JournalFailAlert = jRuleDetails.JournalFailAlert;
                            entity.JournalFailKeyword = jRuleDetails.JournalFailKeyword;
                            entity.JournalFailHasString = jRuleDetails.JournalFailHasString;
                            entity.JournalFailHasExpression = jRuleDetails.JournalFailHasExpression;
                            entity.JournalFailRegEx = jRuleDetails.JournalFailRegEx;
                            entity.JournalFailAddOrUpdate = jRuleDetails.JournalFailAddOrUpdate;
                            entity.JournalFailBlockJournalMessageLog = jRuleDetails.JournalFailBlockJournalMessageLog;
                            entity.JournalFailAddJournalRuleAction = jRuleDetails.JournalFailAddJournalRuleAction;
                            entity.JournalFailAddActivityActions = jRuleDetails.JournalFailAddActivityActions;
                            entity.JournalFailAddActivityActionsAll = jRuleDetails.JournalFailAddActivityActionsAll;
                            entity.JournalFailAddElementIsMissing = jRuleDetails.JournalFailAddElementIsMissing;
                            entity.JournalFailAddSecondIDIsMissingOrIncorrect = jRuleDetails.JournalFailAddSecondIDIsMissingOrIncorrect;
                            entity.JournalFailAddAttachment = jRuleDetails.JournalFailAddAttachment;
                            entity.JournalFailModifyPosition = jRuleDetails.JournalFailModifyPosition;
                            entity.JournalFailAddPosition_XIsNegative = jRuleDetails.JournalFailAddPosition_XIsNegative;
                            entity.JournalFailRemovePosition_XIsNegative = jRuleDetails.JournalFailRemovePosition_XIsNegative;
                            entity.JournalFailModifyPosition_XIsNegative = jRuleDetails.JournalFailModifyPosition_XIsNegative;
                            entity.JournalFailAddPosition_YIsGreaterThanPluginXYDimension = jRuleDetails.JournalFailAddPosition_YIsGreaterThanPluginXYDimension;
                            entity.JournalFailRemovePosition_YIsGreaterThanPluginXYDimension = jRuleDetails.JournalFailRemovePosition_YIsGreaterThanPluginXYDimension;
                            entity.JournalFailModifyPosition_YIsGreaterThanPluginXYDimension = jRuleDetails.JournalFailModifyPosition_YIsGreaterThanPluginXYDimension;

                            entity.JournalFailAddAgentCount = jRuleDetails.JournalFailAddAgentCount;
                            entity.JournalFailRemoveAgentCount = jRuleDetails.JournalFailRemoveAgentCount;
                            entity.JournalFailModifyAgentCountCount = jRuleDetails.JournalFailModifyAgentCountCount;
                            entity.JournalFailAgentStatusSet = jRuleDetails.JournalFailAgentStatusSet;
                            entity.JournalFailAgentStatusCanceled = jRuleDetails.JournalFailAgentStatusCanceled;

                            entity.JournalFailAddDescriptor = jRuleDetails.JournalFailAddDescriptor;
                            entity.JournalFailRemoveDescriptor = jRuleDetails.JournalFailRemoveDescriptor;
                            entity.JournalFailModifyDescriptor = jRuleDetails.JournalFailModifyDescriptor;
                            entity.JournalFailAddDescsReferencingGivenSkill = jRuleDetails.JournalFailAddDescsReferencingGivenSkill;
                            entity.JournalFailRemoveDescsReferencingGivenSkill = jRuleDetails.JournalFailRemoveDescsReferencingGivenSkill;
                            entity.JournalFailModifyDescsReferencingGivenSkill = jRuleDetails.JournalFailModifyDescsReferencingGivenSkill;
                            entity.JournalFailAddDescriptorPhoneNumbers = jRuleDetails.JournalFailAddDescriptorPhoneNumbers;
                            entity.JournalFailRemoveDescriptorPhoneNumbers = jRuleDetails.JournalFailRemoveDescriptorPhoneNumbers;
                            entity.JournalFailModifyDescriptorPhoneNumbers = jRuleDetails.JournalFailModifyDescriptorPhoneNumbers;
                            entity.JournalFailDescriptorPhoneNumbersSet = jRuleDetails.JournalFailDescriptorPhoneNumbersSet;
                            entity.JournalFailDescriptorPhoneNumbersCanceled = jRuleDetails.JournalFailDescriptorPhoneNumbersCanceled;
                            entity.JournalFailEditDescriptorMaximumOneDesignatedDefaultPhone = jRuleDetails.JournalFailEditDescriptorMaximumOneDesignatedDefaultPhone;
                            entity.JournalFailEditDescriptorMaximumOneDesignatedDefaultEmail = jRuleDetails.JournalFailEditDescriptorMaximumOneDesignatedDefaultEmail;

                            entity.JournalFailAddDescriptorRoutingRules = jRuleDetails.JournalFailAddDescriptorRoutingRules;
                            entity.JournalFailRemoveDescriptorRoutingRules = jRuleDetails.JournalFailRemoveDescriptorRoutingRules;
                            entity.JournalFailModifyDescriptorRoutingRules = jRuleDetails.JournalFailModifyDescriptorRoutingRules;
                            entity.JournalFailDescriptorRoutingRuleSet = jRuleDetails.JournalFailDescriptorRoutingRuleSet;
                            entity.JournalFailDescriptorRoutingRuleCanceled = jRuleDetails.JournalFailDescriptorRoutingRuleCanceled;

                            entity.JournalFailAddEndpointMembershipChange = jRuleDetails.JournalFailAddEndpointMembershipChange;
                            entity.JournalFailRemoveEndpointMembershipChange = jRuleDetails.JournalFailRemoveEndpointMembershipChange;
                            entity.JournalFailModifyEndpointMembershipChange = jRuleDetails.JournalFailModifyEndpointMembershipChange;
                            entity.JournalFailEndpointMembershipChangeSet = jRuleDetails.JournalFailEndpointMembershipChangeSet;
                            entity.JournalFailEndpointMembershipChangeCanceled = jRuleDetails.JournalFailEndpointMembershipChangeCanceled;
                        });
                });

                // A null tuple or any DAL status other than Success becomes a generic error. The
                // server change made above stays in place in that case.
                if (tuple == null || tuple.Item1 != (int)BRARENEX.DAL.Core.Enums.Status.Success)
                {
                    throw HttpResponseExceptionHelper.GetHttpResponseException(ApiStatusCodes.ErrorOccuredWhileProcessing);
                }

                try
                {
                    // The caller gets back the same request object, with only ApiStatusCode
                    // changed.
                    jRuleDetails.ApiStatusCode = (int)ApiStatusCodes.Success;

                    return jRuleDetails;
                
                }
                catch (Exception ex)
                {
                    throw HttpResponseExceptionHelper.GetHttpResponseException(ApiStatusCodes.ErrorOccuredWhileProcessing, ex.Message + "-" + ex.StackTrace);
                }
            }
            catch (HttpResponseException)
            {
                // Rethrows status-bearing exceptions built above unchanged, so the next catch does
                // not wrap them as generic errors.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception becomes ErrorOccuredWhileProcessing, with the exception
                // message and stack trace joined by "-".
                apiStatusCode = (int)ApiStatusCodes.ErrorOccuredWhileProcessing;
                throw HttpResponseExceptionHelper.GetHttpResponseException(ApiStatusCodes.ErrorOccuredWhileProcessing, ex.Message + "-" + ex.StackTrace);
            }
            
        }

        /// <summary>
        /// Lookup and filtering are done entirely by ExchangeQueries; the search DTO is passed
        /// through unchanged.
        /// </summary>
        public ExchangeJournalRulesDto GetAllJournalRules(ExchangeJournalRuleSearchDto searchDto)
        {
            return ExchangeQueries.GetAllJournalRules(searchDto);
        }

        /// <summary>
        /// Removes the organization's journal rule from the server, then deletes the organization's
        /// resources in the database. The returned StatusDto holds 200 or 500 based on the database
        /// step alone.
        /// </summary>
        public StatusDto DeleteJournalRule(int organizationId, int apiUserId)
        {
            var uow = new UnitOfWorkScope();
            // removed from the organization's Exchange server, then from the database whatever it answered
            var organization = uow.Repository<Organization>().GetById(organizationId);
            // An unknown organization skips the server call, but the database delete below still
            // runs.
            if (organization != null)
            {
                // Only OrganizationName is set, so the removal is identified by organization
                // alone. The server result is not inspected.
                var pdto = new JournalRulePDto { OrganizationName = organization.SystemName };
                ExchangeOf(organization, pdto).RemoveOrganizationJournalRule(pdto);
            }
            // The delete covers every resource of the organization, not only journal rule rows.
            var status = CommonHelper.GetTryResult(() => uow.Resources.DeleteResourcesByOrganizationId(organizationId));
            // Both null and false give 500; for example, an exception inside the delete that
            // GetTryResult turns into null is reported as 500.
            return new StatusDto { ApiStatusCode = (status == null || status == false) ? (int)HttpStatusCode.InternalServerError : (int)HttpStatusCode.OK };
        }

        /// <summary>
        /// Switches the rule on or off on the server first. The IsEnabled column is updated only
        /// after the server accepts the change.
        /// </summary>
        public StatusDto EnableDisableJournalRule(ExchangeJournalRuleEnableDisableDto input)
        {
            var uow = new UnitOfWorkScope();
            // switched on the organization's Exchange server first; a refusal changes nothing
            var organization = uow.Repository<Organization>().GetById(input.OrganizationId);
            // the rule of the resource, by its name on the server
            var rule = uow.ExchangeJournalRules.FirstOrDefault(e => e.ResourceId == input.ResourceId && e.OrganizationId == input.OrganizationId);
            // The null-conditional reads keep this line from throwing when the organization or the
            // row is missing. A missing row sends "" as the rule name.
            var pdto = new JournalRulePDto { OrganizationName = organization?.SystemName, JournalRuleName = rule?.JournalRuleName ?? "", Enabled = input.IsEnabled };
            // A missing organization produces a refusal without calling the server. Otherwise the
            // server reply is turned into a StatusDto by StatusOf.
            var switched = organization == null ? Refused(Messages.OrganizationNotFound) : StatusOf(ExchangeOf(organization, pdto).UpdateOrganizationJournalRule(pdto));
            if (!switched.IsSuccess)
            {
                // Any refusal, including an unknown organization, is returned with ApiStatusCode
                // overwritten to 500, and the database is left untouched.
                switched.ApiStatusCode = (int)HttpStatusCode.InternalServerError;
                return switched;
            }
            // The update is given an entity carrying only IsEnabled, with the same resource and
            // organization match as the lookup above.
            var status = CommonHelper.GetTryResult(() => uow.ExchangeJournalRules.Update(e => e.ResourceId == input.ResourceId && e.OrganizationId == input.OrganizationId, new ExchangeJournalRule { IsEnabled = input.IsEnabled }));
            // A null result from GetTryResult, or a result of 0, gives 500; any other value gives
            // 200.
            return new StatusDto { ApiStatusCode = (status == null || (int)status == 0) ? (int)HttpStatusCode.InternalServerError : (int)HttpStatusCode.OK };
        }

        
    }
}
