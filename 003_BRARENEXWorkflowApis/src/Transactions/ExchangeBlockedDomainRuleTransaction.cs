using System;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Models.Integration;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Blocked domain rule operations for an organization; each call runs inside its own unit of
    /// work scope.
    /// </summary>
    public class ExchangeBlockedDomainRuleTransaction : ExchangeBaseTransaction, IExchangeBlockedDomainRuleTransaction
    {
        public IEndpointsTransaction Endpoints { get; set; }
        public ITriggersTransaction Triggers { get; set; }

        /// <summary>
        /// Stores the rule, then queues one endpoint to save it to the mail server and, when the
        /// rule is active, a second endpoint to enable it.
        /// </summary>
        public ExchangeBlockedDomainRuleDto AddBlockedDomainRule(ExchangeBlockedDomainRuleDto blockedDomainRuleDetails)
        {
            using (UnitOfWorkScope)
            {
                try
                {
                    // Checked inside the try so the error is logged before rethrowing, but the
                    // catch block then dereferences the same null argument.
                    if (blockedDomainRuleDetails == null)
                        throw new NullReferenceException("Blocked domain rule cannot be empty.");

                    // Only the organization id and current user are passed; other fields of the
                    // incoming rule are not used when creating it.
                    var blockedDomainRule = Organization.ExchangeBlockedDomains.AddBlockedDomainRule(blockedDomainRuleDetails.OrganizationId, User.UserId);

                    // Save blocked domain to Exchange
                    var createExchangeBlockedDomainRuleIntegrationRequestDetails =
                        ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestModel(blockedDomainRule, true);
                    // The request model built with true is the save request; the enable request
                    // below reuses the same stored rule with false.
                    var createExchangeBlockedDomainRuleIntegrationRequestContent =
                        ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestContent(
                            createExchangeBlockedDomainRuleIntegrationRequestDetails);

                    // Save Exchange blocked domains to Azure
                    var exchangeBlockedDomainIntegrationEndpoint =
                        ExchangeIntegration.CreateExchangeBlockedDomainIntegrationEndpoint(createExchangeBlockedDomainRuleIntegrationRequestContent,
                            HCOrganization, EndpointLocationType.ServiceDesk);
                    // The enable endpoint is queued after this one, so the save job is created
                    // before the enable job.
                    Endpoints.CreateEndpointForWorkflow(exchangeBlockedDomainIntegrationEndpoint);

                    // Taken from the caller's input, not from the stored rule, so an inactive
                    // request queues only the save job.
                    if (blockedDomainRuleDetails.IsActive)
                    {
                        // Enable Exchange blocked domains
                        var enableExchangeBlockedDomainRuleIntegrationRequestContent =
                            ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestContent(
                                ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestModel(blockedDomainRule, false));

                            // Enable Exchange blocked rules in Azure
                            var exchangeBlockedDomainToEnableIntegrationEndpoint =
                            ExchangeIntegration.CreateExchangeBlockedDomainIntegrationEndpoint(enableExchangeBlockedDomainRuleIntegrationRequestContent,
                                HCOrganization, EndpointLocationType.ServiceDesk);
                            Endpoints.CreateEndpointForWorkflow(exchangeBlockedDomainToEnableIntegrationEndpoint);
                    }

                    // Returns the stored rule, so values set during creation are reflected to the
                    // caller.
                    return blockedDomainRule.ToExchangeBlockedDomainRuleDto();
                }
                catch (Exception ex)
                {
                    // Errors are recorded with organization, subscription and user details before
                    // being rethrown to the caller.
                    ErrorLog.AddNewErrorLog(new ErrorLogDto(blockedDomainRuleDetails.OrganizationId, SubscriptionId, null, null, null,
                        null, null, null, null, User.Ext_RefUserID, User.DisplayName, null, null), ex);
                    Logger.log(LogLevelType.ERROR, ex);

                    throw;
                }
            }
        }

        /// <summary>
        /// Same flow as adding a rule, but the existing rule is updated from the full incoming
        /// details.
        /// </summary>
        public ExchangeBlockedDomainRuleDto UpdateBlockedDomainRule(ExchangeBlockedDomainRuleDto blockedDomainRuleDetails)
        {
            using (UnitOfWorkScope)
            {
                try
                {
                    if (blockedDomainRuleDetails == null)
                        throw new NullReferenceException("Blocked domain rule cannot be empty.");

                    var blockedDomainRule = Organization.ExchangeBlockedDomains.UpdateBlockedDomainRule(blockedDomainRuleDetails, User.UserId);

                    // Save blocked domain to Exchange
                    var createExchangeBlockedDomainRuleIntegrationRequestDetails =
                        ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestModel(blockedDomainRule, true);
                    var createExchangeBlockedDomainRuleIntegrationRequestContent =
                        ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestContent(
                            createExchangeBlockedDomainRuleIntegrationRequestDetails);

                    // Save Exchange blocked domains to Azure
                    var exchangeBlockedDomainIntegrationEndpoint =
                        ExchangeIntegration.CreateExchangeBlockedDomainIntegrationEndpoint(createExchangeBlockedDomainRuleIntegrationRequestContent,
                            HCOrganization, EndpointLocationType.ServiceDesk);
                    Endpoints.CreateEndpointForWorkflow(exchangeBlockedDomainIntegrationEndpoint);

                    // Enable job is queued only for active rules; updating a rule to inactive does
                    // not queue a disable job here.
                    if (blockedDomainRuleDetails.IsActive)
                    {
                        // Enable Exchange blocked domains
                        var enableExchangeBlockedDomainRuleIntegrationRequestContent =
                            ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestContent(
                                ExchangeIntegration.CreateExchangeBlockedDomainRuleRequestModel(blockedDomainRule, false));

                            // Enable Exchange blocked rules in Azure
                            var exchangeBlockedDomainToEnableIntegrationEndpoint =
                            ExchangeIntegration.CreateExchangeBlockedDomainIntegrationEndpoint(enableExchangeBlockedDomainRuleIntegrationRequestContent,
                                HCOrganization, EndpointLocationType.ServiceDesk);
                            Endpoints.CreateEndpointForWorkflow(exchangeBlockedDomainToEnableIntegrationEndpoint);
                    }

                    return blockedDomainRule.ToExchangeBlockedDomainRuleDto();
                }
                catch (Exception ex)
                {
                    ErrorLog.AddNewErrorLog(new ErrorLogDto(blockedDomainRuleDetails.OrganizationId, SubscriptionId, null, null, null,
                        null, null, null, null, User.Ext_RefUserID, User.DisplayName, null, null), ex);
                    Logger.log(LogLevelType.ERROR, ex);

                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps the matching rules in a list container; a null search object is rejected.
        /// </summary>
        public ExchangeBlockedDomainRulesDto GetAllBlockedDomainRules(ExchangeBlockedDomainRuleSearchDto searchDto)
        {
            using (UnitOfWorkScope)
            {
                try
                {
                    if (searchDto == null)
                        throw new NullReferenceException("Blocked domain rule search parameters cannot be empty.");

                    var blockedDomainRules = Organization.ExchangeBlockedDomains.GetAllBlockedDomainRules(searchDto);

                    return new ExchangeBlockedDomainRulesDto
                    {
                        ExchangeBlockedDomainRules = blockedDomainRules.ToExchangeBlockedDomainRuleDtoList()
                    };
                }
                catch (Exception ex)
                {
                    ErrorLog.AddNewErrorLog(new ErrorLogDto(), ex);
                    Logger.log(LogLevelType.ERROR, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a status instead of throwing, so callers must check Status; no mail server job
        /// is queued for the delete.
        /// </summary>
        public StatusDto DeleteBlockedDomainRule(int organizationId, int apiUserId)
        {
            using (UnitOfWorkScope)
            {
                try
                {
                    Organization.ExchangeBlockedDomains.DeleteBlockedDomainRule(organizationId, apiUserId);
                    return new StatusDto { Status = true };
                }
                catch (Exception ex)
                {
                    ErrorLog.AddNewErrorLog(new ErrorLogDto(), ex);
                    Logger.log(LogLevelType.ERROR, ex);

                    // The exception message is passed back to the caller in the status.
                    return new StatusDto { Status = false, StatusMessage = ex.Message };
                }
            }
        }

        /// <summary>
        /// Only the stored rule is switched on or off; no endpoint is queued for the mail server
        /// here.
        /// </summary>
        public StatusDto EnableDisableBlockedDomainRule(ExchangeBlockedDomainEnableDisableDto input)
        {
            using (UnitOfWorkScope)
            {
                try
                {
                    if (input == null)
                        throw new NullReferenceException("Blocked domain rule cannot be empty.");

                    Organization.ExchangeBlockedDomains.EnableDisableBlockedDomainRule(input, User.UserId);
                    return new StatusDto { Status = true };
                }
                catch (Exception ex)
                {
                    ErrorLog.AddNewErrorLog(new ErrorLogDto(), ex);
                    Logger.log(LogLevelType.ERROR, ex);

                    return new StatusDto { Status = false, StatusMessage = ex.Message };
                }
            }
        }

        /// <summary>
        /// Looks up the rule by organization id; lookup errors are logged and rethrown.
        /// </summary>
        public ExchangeBlockedDomainRuleDto GetBlockedDomainRuleDetails(int organizationId)
        {
            using (UnitOfWorkScope)
            {
                try
                {
                    var blockedDomainRule = Organization.ExchangeBlockedDomains.GetBlockedDomainRuleDetails(organizationId);

                    return blockedDomainRule.ToExchangeBlockedDomainRuleDto();
                }
                catch (Exception ex)
                {
                    ErrorLog.AddNewErrorLog(new ErrorLogDto(), ex);
                    Logger.log(LogLevelType.ERROR, ex);
                    throw;
                }
            }
        }

    }
}
