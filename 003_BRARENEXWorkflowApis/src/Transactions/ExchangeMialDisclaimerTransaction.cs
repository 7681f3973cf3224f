using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Linq;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ExchangeMialDisclaimerTransaction : ExchangeBaseTransaction, IExchangeMialDisclaimerTransaction
    {
        public ITriggersTransaction Triggers { get; set; }
        public IEndpointsTransaction Endpoints { get; set; }
        /// <summary>
        /// To Add mail disclaimer details in Exchange server
        /// </summary>
        /// <param name="mailDisclaimerDto"></param>
        /// <returns></returns>
        public ExchangeMailDisclaimerDto AddMailDisclaimer(ExchangeMailDisclaimerDto mailDisclaimerDto)
        {
            ExchangeMailDisclaimerDto mailDisclaimerDtoRObject = new ExchangeMailDisclaimerDto();
            var connection = ExchangeConnection(mailDisclaimerDto.ServerTypeId);
            // A non-null status on the connection means the session could not be opened. That
            // status is returned as it is, and no script is run.
            if (connection.status != null)
            {
                mailDisclaimerDtoRObject.status = connection.status;
                return mailDisclaimerDtoRObject;
            }
            // This builds the same Set-TransportConfig line as UpdateMailDisclaimer. Plain and
            // HTML delivery notifications, language detection and the external disclaimer are
            // cleared or turned off, and every user value is quoted.
            var scriptLine = "Set-TransportConfig -InternalDsnSendHtml $false";
            scriptLine = scriptLine + " -InternalDsnSenderDisplayName " + QuoteArgument(mailDisclaimerDto.Description);
            scriptLine = scriptLine +" -ExternalDsnSendHtml $false -ExternalDsnSenderDisplayName "+
                QuoteArgument(mailDisclaimerDto.Description) + " -ClearCategories";
            scriptLine = scriptLine + " -ExternalDsnDefaultLanguage "+ QuoteArgument(mailDisclaimerDto.DefaultLanguage);
            scriptLine = scriptLine +" -ExternalPostmasterAddress " + QuoteArgument(mailDisclaimerDto.ExternalPostmasterAddress);
            scriptLine = scriptLine +" -ExternalDsnLanguageDetectionEnabled $false -ClearExternalDsnDisclaimer";
            scriptLine = scriptLine +" -InternalDsnDefaultLanguage " + QuoteArgument(mailDisclaimerDto.DefaultLanguage);
            scriptLine = scriptLine +" -InternalDsnLanguageDetectionEnabled $false";
            scriptLine = scriptLine + " -WarningAction 'silentlyContinue'";
            var response = AddHybridMailDisclaimers(scriptLine, connection.PSSessionId, 
                mailDisclaimerDto.ApiUserID,mailDisclaimerDto.ServerTypeId);
            mailDisclaimerDtoRObject.response = response;
            // The 200 status is set without inspecting the script response, so any server error is
            // reported only through the response field.
            mailDisclaimerDtoRObject.isEnabled = mailDisclaimerDto.isEnabled;
            mailDisclaimerDtoRObject.status = new StatusDto
            {
                Code = 200,
                Note = "Success"
            };
            return mailDisclaimerDtoRObject;
        }
        /// <summary>
        /// TO get mail disclaimer details stored in exchange server
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        public ExchangeMailDisclaimersDto GetAllMailDisclaimers(ExchangeMailDisclaimerSearchDto searchDto)
        {
            var response = new ExchangeMailDisclaimersDto();
            var connection = ExchangeConnection(searchDto.ServerRoleId);
            List<string> script = new List<string>();
            if (connection.status != null)
            {
                response.status = connection.status;
                return response;
            }
            // The first command runs only to suppress warnings. The second reads back the display
            // name, which is what decides whether the disclaimer is on.
            script.Add("Set-TransportConfig -WarningAction 'silentlyContinue'");
            script.Add("Get-TransportConfig | Select ExternalDsnSenderDisplayName");
            var result = GetPowershellCmdsResponse(script, connection.PSSessionId, searchDto.Parameters);
            // First() throws if no parameter entry matches the organization, so Parameters must
            // contain the requested OrganizationId.
            ExchangeParamsDto organizationParams = searchDto.Parameters.Where(x => x.OrganizationId == searchDto.OrganizationId).First();
            int customerId = Convert.ToInt32(organizationParams.UserId);
            var setings = _exchangeEndpoint.GetCustomerSettings(customerId);
            if (setings == null)
            {
                var customerTriggers = Triggers.GetCustomerTriggersByCustomerId(customerId);
                // A CustomerId of 0 means no trigger record exists yet. The second lookup passes
                // the organization's service credentials, presumably so the record can be created.
                if (customerTriggers.CustomerId == 0)
                {
                    var organization = Endpoints.GetExchangeOrganizationById(searchDto.OrganizationId);
                    ExchangeSeviceAccessDetailsRqstDto seAccessDetailsRqstDtoForUpdateTrigger =
                    new ExchangeSeviceAccessDetailsRqstDto
                    {
                        exchangeAdminAccessDetailsDto = new ExchangeAdminAccessDetailsDto
                        {
                            ServiceAccount = organization.ServiceAccount,
                            ServicePassword = organization.ServicePassword
                        },
                        OrganizationId = organization.OrganizationId,
                        ServerRoleId = searchDto.ServerRoleId,
                        UserId = customerId,
                        IsAdUser = organization.IsAdUser
                    };
                    customerTriggers = Triggers.GetCustomerTriggersByCustomerId(customerId, seAccessDetailsRqstDtoForUpdateTrigger);
                }
                if (result != null)
                {
                    foreach (var feature in result.Features)
                    {
                        // Only the last feature decides isEnabled, because each pass overwrites
                        // the previous one. The stored setting takes precedence over the server
                        // value and is consulted first.
                        var text = MailDisclaimerStatus(feature.Result.ExternalDsnSenderDisplayName, customerTriggers);
                        if (text == "mail_disclaimer_enable" || text == BRARENEX.Services.Constants.NotificationTemplateType.Exchange_MailDisclaimer)
                        {
                            response.isEnabled = true;
                        }
                        else
                        {
                            response.isEnabled = false;
                        }
                    }
                }
            }
            else
            {
                // A stored customer setting answers the query directly. The script has already run
                // above, but its result is ignored on this path.
                response.isEnabled = Convert.ToBoolean(setings);
            }
            response.StatusCode = Convert.ToInt32(ExchangeReturnCodes.Success);
            response.Status = "Success";
            return response;
        }
        public StatusDto DeleteMailDisclaimer(int organizationId, int apiUserId)
        {
            var customerId = apiUserId;
            // apiUserId is used as the customer id. The settings are removed for every Exchange
            // server of the organization.
            return CustomersTransaction.DeleteForAllServers(organizationId, BRARENEX.Services.Constants.ServiceTypeConstants.Exchange, customerId);            
        }
        /// <summary>
        /// To Enable and disable mail disclaimer in exchange server
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public StatusDto EnableDisableMailDisclaimer(ExchangeMailDisclaimerEnableDisableDto input) {
            ExchangeMailDisclaimerDto mailDisclaimerDto = new ExchangeMailDisclaimerDto();
            if (input.Data.isEnabled)
            {
                mailDisclaimerDto.isEnabled = true;
                mailDisclaimerDto.OrganizationId = input.Data.OrganizationId;
                mailDisclaimerDto.ApiUserID = input.Data.ApiUserId;
                mailDisclaimerDto.ServerTypeId = input.Data.ServerRoleId;
                // When enabled, the sender display name is set to the template constant.
                // GetAllMailDisclaimers treats that same value as the enabled marker, so these two
                // must stay the same.
                mailDisclaimerDto.Description = BRARENEX.Services.Constants.NotificationTemplateType.Exchange_MailDisclaimer;
                mailDisclaimerDto.DefaultLanguage = "En-US";
                mailDisclaimerDto.ExternalPostmasterAddress = "PostMaster";
                // The status returned by UpdateMailDisclaimer is discarded. The result of this
                // method comes only from saving the customer settings for all servers.
                UpdateMailDisclaimer(mailDisclaimerDto);
                return AddAllServerCustomerSettings(input.Data.OrganizationId, BRARENEX.Services.Constants.ServiceTypeConstants.Exchange,
                    true, input.Data.ApiUserId, input.Data.ServerRoleId);
            }
            else {
                mailDisclaimerDto.isEnabled = false;
                mailDisclaimerDto.OrganizationId = input.Data.OrganizationId;
                mailDisclaimerDto.ApiUserID = input.Data.ApiUserId;
                mailDisclaimerDto.ServerTypeId = input.Data.ServerRoleId;
                // When disabled, the display name becomes "Email Disclaimer", which matches
                // neither enabled marker, so the state reads back as off.
                mailDisclaimerDto.Description = "Email Disclaimer";
                mailDisclaimerDto.DefaultLanguage = "En-US";
                mailDisclaimerDto.ExternalPostmasterAddress = "PostMaster";
                UpdateMailDisclaimer(mailDisclaimerDto);
                return AddAllServerCustomerSettings(input.Data.OrganizationId, BRARENEX.Services.Constants.ServiceTypeConstants.Exchange,
                    false, input.Data.ApiUserId, input.Data.ServerRoleId);
            }            
        }
        /// <summary>
        /// To Change the mail disclaimer description in exchange server
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public StatusDto UpdateMailDisclaimer(ExchangeMailDisclaimerDto input)
        {
            Status status = new Status();
            var connection = ExchangeConnection(input.ServerTypeId);
            if (connection.status != null)
            {
                return connection.status;
            }
            var scriptLine = "Set-TransportConfig -InternalDsnSendHtml $false";
            scriptLine = scriptLine + " -InternalDsnSenderDisplayName " + QuoteArgument(input.Description);
            scriptLine = scriptLine + " -ExternalDsnSendHtml $false -ExternalDsnSenderDisplayName " +
                QuoteArgument(input.Description) + " -ClearCategories";
            scriptLine = scriptLine + " -ExternalDsnDefaultLanguage " + QuoteArgument(input.DefaultLanguage);
            scriptLine = scriptLine + " -ExternalPostmasterAddress " + QuoteArgument(input.ExternalPostmasterAddress);
            scriptLine = scriptLine + " -ExternalDsnLanguageDetectionEnabled $false -ClearExternalDsnDisclaimer";
            scriptLine = scriptLine + " -InternalDsnDefaultLanguage " + QuoteArgument(input.DefaultLanguage);
            scriptLine = scriptLine + " -InternalDsnLanguageDetectionEnabled $false";
            if (input.isEnabled)
            {
                // The customer setting is written before the script runs, so it records the
                // requested state even when the server call then fails or returns an error stream.
                UpdateMailDisclaimerInCustomerSetting(input.OrganizationId, input.ApiUserID);
            }
            else {
                ResetMailDisclaimerInCustomerSetting(input.OrganizationId, input.ApiUserID);
            }
            scriptLine = scriptLine + " -WarningAction 'silentlyContinue'";
            var response = AddCommonDisclaimers(scriptLine, connection.PSSessionId, input.isEnabled, input.ServerTypeId);
            if (response.tenantDomainNames != null)
            {
                foreach (var item in response.tenantDomainNames)
                {
                    response.Features.Add
                    (new FeaturesResult { TenantDomainName = item, Result = response });
                }
            }
            else
            {
                // With no tenant domains, one feature with an empty domain name is added, so the
                // status loop below still sees the script's result.
                response.Features.Add
                     (new FeaturesResult { TenantDomainName = "", Result = response });
            }
            // By this point response has already been dereferenced for tenantDomainNames and
            // Features, so the success branch below is reached only if those lines did not throw.
            if (response != null)
            {
                foreach (var feature in response.Features)
                {
                    if (feature.Result.WriteWarningStream != null)
                    {
                        // When several features report a warning or error, the status from the
                        // last one wins, because each pass overwrites the previous value. Only the
                        // first entry of each stream is read.
                        status = feature.Result.WriteWarningStream[0].ToEntity<Status>();
                    }
                    else if (feature.Result.WriteErrorStream != null)
                    {
                        status = feature.Result.WriteErrorStream[0].ToEntity<Status>();
                    }
                }
            }
            else
            {
                status.Code = 200;
                status.Note = "Success";
            }
            // Triggers are refreshed after every update, whether it succeeded or not. The nullable
            // settings are converted with Convert, which turns null into 0 or false.
            var settings = GetExchangeSettings(input.ApiUserID, input.ServerTypeId);
            var triggers = Triggers.UpdateExchangeTriggers(settings.ExchangeTriggerId, Convert.ToInt32(settings.MailboxCountThreshold),
                Convert.ToInt32(settings.StorageUtilizationThreshold), settings.RetentionPeriod,
                settings.RetentionPeriodAppliedValue, settings.DiskSpaceThreshold, Convert.ToBoolean(settings.MonitorCertificateExpiration),
                Convert.ToBoolean(settings.MonitorServiceHealth), Convert.ToBoolean(settings.MailboxCountTrigger),
                Convert.ToBoolean(settings.MonitorMailFlowDisruption), Convert.ToBoolean(settings.MonitorSystemHealth),
                Convert.ToBoolean(settings.StorageUtilizationThresholdTrigger), Convert.ToBoolean(settings.DiskThresholdTrigger),
                Convert.ToBoolean(settings.MonitorSystemStatus), Convert.ToBoolean(settings.MonitorDelayedMails), Convert.ToBoolean(settings.EventViewerSlowMailFlowTrigger),
                settings.MonitorCertificateExpirationThresholdDays, input.ApiUserID, input.ServerTypeId);
            // A zero code is sent back as null. This happens when no warning or error stream was
            // found, because a fresh Status is never set to 200 on that path.
            return new StatusDto
            {
                Code = status.Code != 0 ? status.Code : (int?)null,
                Note = status.Note
            };
        }
        /// <summary>
        /// Wraps a value as a PowerShell single-quoted literal, doubling embedded quotes so the
        /// text cannot end the literal early. Null becomes an empty literal ''. Example: O'Neil
        /// becomes 'O''Neil'.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
