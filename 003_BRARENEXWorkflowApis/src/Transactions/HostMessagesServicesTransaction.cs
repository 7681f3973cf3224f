/*
 * Collects host event counts from the service, utility and VM sources chosen by the "ServerType"
 * app setting, stores them as message center rows for each server, totals them per server and
 * mails a summary to the host administrator. PushSplaReport builds SPLA data separately. It
 * selects messages for servers enabled in ServerMapping.xml, assigns quota report rows to those
 * servers by organization, collects the matching users, and hands all three lists to
 * UpdateSPLAMessages in one call. Every collaborator is injected through a property, and each
 * method expects the ones it uses to be assigned first.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;
using System;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Holds no state between calls other than the injected collaborators, so each public call
    /// rebuilds its lists from the configuration and the transactions.
    /// </summary>
    public class HostMessagesServicesTransaction : ServicesBaseTransaction, IHostMessagesServicesTransaction
    {
        IErrorLogTransaction _errorLogTransaction;
        public IErrorLogTransaction ErrorLog { get { return _errorLogTransaction; } set { _errorLogTransaction = value; } }

        IServersTransaction _serversTransaction;

        public IServersTransaction serversTransaction { get { return _serversTransaction; } set { _serversTransaction = value; } }


        IMessageCenterTransaction _messageCenterTransaction;

        public IMessageCenterTransaction messageCenterTransaction { get { return _messageCenterTransaction; } set { _messageCenterTransaction = value; } }
        IUserTransaction _userTransaction;

        public IUserTransaction userTransaction { get { return _userTransaction; } set { _userTransaction = value; } }
        IOrganizationTransaction _organizationTransaction;

        public IOrganizationTransaction organizationTransaction { get { return _organizationTransaction; } set { _organizationTransaction = value; } }


        IQuotaReportTransaction _quotaReportTransaction;

        public IQuotaReportTransaction quotaReportTransaction { get { return _quotaReportTransaction; } set { _quotaReportTransaction = value; } }

        /// <summary>
        /// Sends the host messages' mail to the host administrator.
        /// </summary>
        public IEmailHelperTransaction EmailHelper { get; set; }

        #region Public Method

        /// <summary>
        /// "Controllers" only names the email action and subject. The sources and the server type
        /// come from the "ServerType" setting inside GetStatusDtoByServerType.
        /// </summary>
        public Models.Shared.StatusDto GetHostMessages()
        {

            return GetStatusDtoByServerType("Controllers");
        }

        /// <summary>
        /// Builds the SPLA wrapper in four stages: mapped messages, the servers that own them,
        /// quota rows given a ServerId, and users for each message's server and organization.
        /// </summary>
        public Models.Shared.StatusDto PushSplaReport()
        {
            List<MessageCenterDto> messageList = new List<MessageCenterDto>();
            List<ServerDto> filteredServerList = new List<ServerDto>();
            XDocument doc = XDocument.Load(@"ServerMapping.xml");
            XElement serverMapping = doc.Elements("ServerMapping").FirstOrDefault();

            List<string> lst = new List<string>();
            // SplaSystemLogin is a semicolon-separated list of environment names, so "1;3" becomes
            // ["1","3"]. When the setting is absent the list stays empty, no mapping passes the
            // filter, and the message list ends up empty.
            if (ConfigurationManager.AppSettings["SplaSystemLogin"] != null)
            {
                lst = ConfigurationManager.AppSettings["SplaSystemLogin"].ToString().Split(';').ToList();
            }
                


            // Each ServerMap element must have EnvironmentName, IsEnabledForSPLA and ServerName
            // children. An entry is kept only when IsEnabledForSPLA is "true" in any letter case
            // and its EnvironmentName is in the login list.
            var lstEnabledServers = serverMapping.Elements("ServerMap")
                                                    .Select(a => new { EnvironmentName = a.Element("EnvironmentName").Value, IsEnabledForSPLA = a.Element("IsEnabledForSPLA").Value, ServerName = a.Element("ServerName").Value })
                                                    .Where(a => a.IsEnabledForSPLA.ToLower() == "true" & lst.Contains(a.EnvironmentName)).ToList();

            // ServerName in the mapping holds a numeric server ID, and Convert.ToInt32 parses it.
            // A message is kept when its ServerId is one of those IDs.
            messageList = messageCenterTransaction.GetAllMessagesByCategory().Where(a => lstEnabledServers.Select(b => Convert.ToInt32(b.ServerName)).Contains(a.ServerId)).ToList();

            // Keeps only the server details that own at least one of the selected messages.
            serversTransaction.GetAllServerDetailList().ForEach(a =>
            {
                var temp = messageList.Where(b => b.ServerId == a.ServerId).FirstOrDefault();
                if (temp != null)
                    filteredServerList.Add(a);
            });


            // Expects filteredServerList to hold a server for every message's ServerId, since the
            // match is dereferenced directly.
            messageList.ForEach(a => a.ServerName = filteredServerList.Where(b => b.ServerId == a.ServerId).FirstOrDefault().Server);
            messageList.ForEach(a =>
            {
                // Matches the mapping by string, so ServerId 12 matches ServerName "12" but not
                // "012". The mapping's EnvironmentName is then parsed into EnvironmentTypeId.
                var t = lstEnabledServers.Where(b => b.ServerName == a.ServerId.ToString()).FirstOrDefault();
                if (t !=null)
                {
                    a.EnvironmentTypeId = Convert.ToInt32(t.EnvironmentName);
                }
            });

            List<QuotaReportDto> quotaReportList = new List<QuotaReportDto>();
            List<UserDto> userList = new List<UserDto>();

            var quotaReportWithoutServer = quotaReportTransaction.GetQuotaReportWithoutServer();

            // Truncates times to the day so that rows from 09:15 and 17:40 on the same day fall
            // together in the next step.
            quotaReportWithoutServer.ForEach(a => a.Date = a.Date.Date);
            // The key joins the date text and the organization id, and DistinctBy keeps the first
            // row for each key.
            quotaReportWithoutServer = quotaReportWithoutServer.DistinctBy(a => a.Date.ToString() + a.OrganizationId).ToList();

            // quotaReportList is filled here with one record per organization and day, which
            // then becomes the working set; quotaReportList starts again empty for the rows
            // appended below.
            quotaReportWithoutServer.ForEach(a => quotaReportList.Add(quotaReportTransaction.GetQuotaReportWithoutServerByOrganizationId(a.OrganizationId, a.Date)));
            quotaReportWithoutServer = quotaReportList;
            quotaReportList = new List<QuotaReportDto>();
            // Organization names are compared in upper case, so the match ignores letter case.
            // When several servers share a server type, the last one in the list sets the
            // ServerId.
            filteredServerList.ForEach(server =>
            {
                List<string> lstOrganizationNames = organizationTransaction.GetOrganizationsByServerType((int)server.ServerTypeId).Select(a => a.OrganizationName)
                                              .Select(a => a.ToUpper()).ToList();
                quotaReportWithoutServer.ForEach(c =>
                {
                    if (lstOrganizationNames.Contains(c.Organization.OrganizationName.ToUpper()))
                    {
                        c.ServerId = server.ServerId;
                    }
                });
            });


            // Fetches the quota rows again instead of reusing the earlier list, truncates their
            // dates, and keeps one row per server, day and organization.
            var quotaReportFinal = quotaReportTransaction.GetQuotaReportWithoutServer();
            quotaReportFinal.ForEach(a => a.Date = a.Date.Date);
            quotaReportFinal = quotaReportFinal.DistinctBy(a=> a.ServerId.ToString() + a.Date + a.OrganizationId).ToList();

            // A row with no per-organization-and-day record is dropped. Rows that do match take
            // that record's ServerId, so rows that were on different servers for the same
            // organization and day end up with the same ServerId.
            quotaReportFinal.ForEach(a =>
            {
                var record = quotaReportWithoutServer.Where(b => b.OrganizationId == a.OrganizationId && b.Date.Date == a.Date.Date).FirstOrDefault();
                if (record != null)
                {
                    a.ServerId = record.ServerId;
                    quotaReportList.Add(a);
                }

            });
            // Null results are skipped. Two messages with the same server and organization add
            // that server's users twice.
            messageList.ForEach(a =>
            {
                var users = userTransaction.GetUserDetailByServerIdsAndOrganizationName(a.ServerId, a.OrganizationName);
                if (users != null)
                    userList.AddRange(users);
            });
            // Each quota row takes the EnvironmentTypeId of the message with the same ServerId. A
            // row that no server claimed keeps its original ServerId, and if no message matches
            // it, it keeps its own EnvironmentTypeId.
            quotaReportList.ForEach(a => a.EnvironmentTypeId = messageList.Where(b => b.ServerId == a.ServerId).FirstOrDefault()?.EnvironmentTypeId ?? a.EnvironmentTypeId);

            // The result of UpdateSPLAMessages is returned unchanged.
            var res = messageCenterTransaction.UpdateSPLAMessages(new SPLAMessagesWrapperModel() { MessageCenter = messageList , QuotaReport = quotaReportList, Users = userList });
            return res;
        }

        /// <summary>
        /// DocName is only passed through to the email. When the "ServerType" setting is missing or
        /// unrecognised, both lists stay empty, nothing is stored or mailed, and "Sucess" is still
        /// returned.
        /// </summary>
        private Models.Shared.StatusDto GetStatusDtoByServerType(string DocName)
        {
            List<MessageCenterDto> messageList = new List<MessageCenterDto>();
            List<ServerDto> serverList = new List<ServerDto>();
            switch (ConfigurationManager.AppSettings["ServerType"])
            {
                case "Utilities":
                    messageList = GetUtilitiesMessages();
                    // Utilities and Services report to the "Controllers" servers, while VM
                    // Controllers reports to the "Service Transaction" servers.
                    serverList = GetServerDetailListFiteredOnServerType("Controllers");
                    break;
                case "VM Controllers":
                    messageList = GetVMControllersMessages();
                    serverList = GetServerDetailListFiteredOnServerType("Service Transaction");
                    break;
                case "Services":
                    messageList = GetServiceMessages();
                    serverList = GetServerDetailListFiteredOnServerType("Controllers");
                    break;
            }

            if (messageList != null)
            {
                FillServersAndSendEmail(messageList, serverList, DocName);
                return new Models.Shared.StatusDto() { Status = "Sucess" };
            }

            return new Models.Shared.StatusDto() { Status = new NoDataDto().Message };
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Starts from the three service sources and adds native utility events for each configured
        /// NativeUtility, BillingUtility and SplaUtility name, each prefixed with "Utilities-".
        /// </summary>
        private List<MessageCenterDto> GetUtilitiesMessages()
        {
            var messageList = GetServiceMessages();
            if (ConfigurationManager.AppSettings["NativeUtility"] != null)
            {
                messageList.addIfNotNull(serversTransaction.GetNativeUtilitySystemEvents("Utilities-" + ConfigurationManager.AppSettings["NativeUtility"]));
            }
            if (ConfigurationManager.AppSettings["BillingUtility"] != null)
            {
                messageList.addIfNotNull(serversTransaction.GetNativeUtilitySystemEvents("Utilities-" + ConfigurationManager.AppSettings["BillingUtility"]));
            }
            if (ConfigurationManager.AppSettings["SplaUtility"] != null)
            {
                messageList.addIfNotNull(serversTransaction.GetNativeUtilitySystemEvents("Utilities-" + ConfigurationManager.AppSettings["SplaUtility"]));
            }
            return messageList;
        }

        /// <summary>
        /// Adds the VM system events for the configured VMController to the service messages.
        /// </summary>
        private List<MessageCenterDto> GetVMControllersMessages()
        {
            var messageList = GetServiceMessages();
            if (ConfigurationManager.AppSettings["VMController"] != null)
            {
                messageList.addIfNotNull(serversTransaction.GetVMSystemEvents(ConfigurationManager.AppSettings["VMController"]));
            }
            return messageList;
        }

        /// <summary>
        /// Each of the three settings is optional, and a missing one skips its source. Results are
        /// added in the order windows service, web service, windows utility.
        /// </summary>
        private List<MessageCenterDto> GetServiceMessages()
        {
            List<MessageCenterDto> messageList = new List<MessageCenterDto>();
            if (ConfigurationManager.AppSettings["WindowsService"] != null)
            {
                messageList.addIfNotNull(serversTransaction.GetWindowsServiceSystemEvents(ConfigurationManager.AppSettings["WindowsService"]));
            }
            if (ConfigurationManager.AppSettings["WebService"] != null)
            {
                messageList.addIfNotNull(serversTransaction.GetWebServiceSystemEvents(ConfigurationManager.AppSettings["WebService"]));
            }
            if (ConfigurationManager.AppSettings["WindowsUtility"] != null)
            {
                messageList.addIfNotNull(serversTransaction.GetWindowsUtilitySystemEvents(ConfigurationManager.AppSettings["WindowsUtility"]));
            }
            return messageList;
        }

        /// <summary>
        /// Looks up a row id only for severities with a positive count, so a zero count keeps its
        /// current row id. The same instance is changed and returned.
        /// </summary>
        private ServerDto UpdateServer(ServerDto a)
        {
            if (a.Exception > 0)
            {
                a.ExceptionRowId = GetExceptionRowId(a.ServerId);
            }
            if (a.Error > 0)
            {
                a.ErrorRowId = GetErrorRowId(a.ServerId);
            }
            if (a.Warning > 0)
            {
                a.WarningRowId = GetWarningRowId(a.ServerId);
            }
            return a;
        }

        /// <summary>
        /// Keeps the collected messages in the message center, once for each server of the type that runs
        /// the components (once without a server when none does); counts each server's events by severity,
        /// with the error log's newest row of each; and mails the servers' counts to the host administrator,
        /// with the host's template named DocName when it has one.
        /// </summary>
        private void FillServersAndSendEmail(List<MessageCenterDto> messageList, List<ServerDto> serverList, string DocName)
        {
            // Row inserts stay in one unit of work, which is committed once after both loops. Two
            // servers and three messages give six rows.
            var targets = serverList.Count > 0 ? serverList : new List<ServerDto> { new ServerDto() };
            using (var scope = new BRARENEX.DAL.Core.UnitOfWorkScope())
            {
                foreach (var server in targets)
                {
                    foreach (var message in messageList)
                    {
                        var row = new BRARENEX.DAL.Entities.MessageCenter
                        {
                            ServerId = server.ServerId, ServerName = server.Server, Category = message.Category, Source = message.Source,
                            Exception = message.Exception, Error = message.Error, Warning = message.Warning,
                            ExceptionRowId = message.ExceptionRowId, ErrorRowId = message.ErrorRowId, WarningRowId = message.WarningRowId,
                            OrganizationName = message.OrganizationName, EnvironmentTypeId = message.EnvironmentTypeId, DateAdded = message.DateAdded
                        };
                        scope.Repository<BRARENEX.DAL.Entities.MessageCenter>().Insert(row);
                    }
                }
                scope.Commit();
            }

            // Every server gets the same totals summed over all messages, not its own share.
            // Messages with 2 and 3 errors give each server an Error of 5.
            serverList.ForEach(server =>
            {
                server.Exception = messageList.Sum(m => m.Exception);
                server.Error = messageList.Sum(m => m.Error);
                server.Warning = messageList.Sum(m => m.Warning);
                // The counts are set first because UpdateServer checks them. Its row ids are read
                // from the message center after the commit, so the rows just stored are included.
                UpdateServer(server);
            });

            var host = userTransaction.GetUserDetails(BRARENEX.DAL.Core.AppSettings.Instance.HostUserId);
            // The stored rows stay committed even when no email is sent.
            if (messageList.Count == 0 || host == null || EmailHelper == null)
            {
                return;
            }
            var fields = new Dictionary<string, string>();
            // Each key has the form [Category:Source], and a repeated pair overwrites the earlier
            // text. For example, "Service Web: 1 exceptions, 0 errors, 2 warnings".
            messageList.ForEach(m => fields["[" + m.Category + ":" + m.Source + "]"] = string.Format("{0} {1}: {2} exceptions, {3} errors, {4} warnings",
                m.Category, m.Source, m.Exception, m.Error, m.Warning));
            // Adds one [Server:id] field per server with its totals, the row ids from
            // UpdateServer, and the slide multiplier text.
            serverList.ForEach(server => fields["[Server:" + server.ServerId + "]"] = string.Format("{0} (slide multiplier {1}): {2} exceptions (#{3}), {4} errors (#{5}), {6} warnings (#{7})",
                server.Server, server.SlideMultiplier, server.Exception, server.ExceptionRowId, server.Error, server.ErrorRowId, server.Warning, server.WarningRowId));
            EmailHelper.SendEmail(new Models.Shared.EmailHelperDto
            {
                Action = DocName,
                Subject = "Host messages: " + DocName,
                Email = host.EmailAddress,
                DynamicFieldsDictionary = fields
            }, true);
        }

        /// <summary>
        /// The error log's newest row of each severity among the server's host messages; 0 when it has none.
        /// </summary>
        private int GetExceptionRowId(int serverId)
        {
            // Each call reloads all messages by category and filters them to the server, so
            // UpdateServer can run up to three full loads per server.
            return messageCenterTransaction.GetAllMessagesByCategory().Where(m => m.ServerId == serverId).Select(m => m.ExceptionRowId).DefaultIfEmpty().Max();
        }

        private int GetErrorRowId(int serverId)
        {
            // Same lookup as GetExceptionRowId, over ErrorRowId.
            return messageCenterTransaction.GetAllMessagesByCategory().Where(m => m.ServerId == serverId).Select(m => m.ErrorRowId).DefaultIfEmpty().Max();
        }

        private int GetWarningRowId(int serverId)
        {
            // Same lookup as GetExceptionRowId, over WarningRowId.
            return messageCenterTransaction.GetAllMessagesByCategory().Where(m => m.ServerId == serverId).Select(m => m.WarningRowId).DefaultIfEmpty().Max();
        }
        #endregion

        /// <summary>
        /// Fetches the servers of the named type and then their slide multipliers in one call keyed
        /// by ServerId.
        /// </summary>
        private List<ServerDto> GetServerDetailListFiteredOnServerType(string name)
        {
            var parameter = serversTransaction.GetServerDetailListFiteredOnServerType(name);
            var SlideMultipliers = organizationTransaction.GetSlideMultipliers(parameter.Select(a => a.ServerId).ToList());
            parameter.ForEach(ServerDetail =>
            {
                // A server with no slide multiplier entry shows "-" in the email text.
                ServerDetail.SlideMultiplier = SlideMultipliers.ContainsKey(ServerDetail.ServerId) ? SlideMultipliers[ServerDetail.ServerId] : "-";

            });

            return parameter;
        }
    }
}
