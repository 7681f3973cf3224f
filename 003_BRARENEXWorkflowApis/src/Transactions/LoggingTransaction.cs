/*
 * Reads and updates the per-server logging sink settings (RabbitMQ and Elasticsearch flags,
 * exchange, URL, index format) kept in the unit of work, and reads or clears a named log file
 * through a server-communication command. The two settings methods look up a ProvisioningServer
 * and then bind the shared Endpoints transaction to it before querying which sink servers exist.
 * The logging node itself is created lazily by GetLoggingValues on its first call for a server.
 * Every public method builds one LogDto, adds values as it goes and passes it to Logger.Log once
 * before returning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Entities.Provisioning;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Models.Logging;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class LoggingTransaction : TransactionBase, ILoggingTransaction
    {
        /// <summary>
        /// Shared by all calls on this instance and settable, so it can be replaced; each settings
        /// call rebinds it to the server in hand before reading Endpoints.Servers.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; } = new EndpointsTransaction();

        #region Interface Methods

        public LoggingValuesDto GetLoggingValues(string serverIp)
        {
            // The server is found by private IP here, whereas SetLoggingValues looks it up by Id.
            var log = new LogDto(new { have_ip = serverIp });
            LoggingValuesDto returnDto = null;
            var server = _uow.Repo<ProvisioningServer>()
                .FirstOrDefault(filter: x => x.PrivateIp == serverIp);

            if (server != null)
            {
                UpdateLogger("GetLoggingValues", log);

                var binding = new DefaultServerBindingDto
                {
                    ServerId = server.Id
                };

                // Endpoints receives this call's log, its service context and a binding to the
                // found server's Id before Endpoints.Servers is queried below.
                Endpoints.UpdateLogContext(log);
                Endpoints.UpdateServiceContext();
                Endpoints.UpdateServerBinding(binding);
                log.AddValue("mac_address", server.MacAddress);
                log.AddValue(ServerNodeTypes.RabbitMqServer, Endpoints.Servers.HasServer(ServerNodeTypes.RabbitMqServer));
                log.AddValue(ServerNodeTypes.ElasticSearch, Endpoints.Servers.HasServer(ServerNodeTypes.ElasticSearch));

                // Only these five setting names are fetched; the resulting rows are used just to
                // seed a new logging node.
                var values = _uow.Repo<LoggingValueDao>()
                    .Where(
                        filter: x => x.Name == LoggingValues.InfoSinkSendToRabbitBool ||
                            x.Name == LoggingValues.InfoSinkSendToRabbitExchangeName ||
                            x.Name == LoggingValues.InfoSinkSendToElasticSearchBool ||
                            x.Name == LoggingValues.InfoSinkElasticSearchUrl ||
                            x.Name == LoggingValues.InfoSinkElasticSearchIndexFormat
                    )
                    .ToList();

                // The node's LoggingValues are eagerly included because the else branch iterates
                // over them.
                var logDao = _uow.Repo<LoggingNodeDao>()
                    .FirstOrDefault(
                        filter: x => x.ServerId == server.Id,
                        include: t => t.Include(x => x.LoggingValues));

                // On the first call for a server, a node is created that links to the Ids of every
                // matched value row (for example, five rows give five Ids), and returnDto stays
                // null. So the caller gets null now and a filled DTO on the next call.
                if (logDao == null)
                {
                    log.AddValue("first time");
                    log.AddValue("creating logging node");

                    var dao = new CreateLoggingNodeDao
                    {
                        // LoggingNode
                        Id = Guid.NewGuid(),
                        ServerId = server.Id,
                        LoggingValueIds = new List<Guid>(),
                        RemoteId = ""
                    };

                    log.AddValue("adding logging node values");

                    foreach (var value in values)
                    {
                        dao.LoggingValueIds.Add(value.Id);
                    }
                    // Save commits the new node; nothing else in this branch writes data.
                    _uow.Repo<CreateLoggingNodeDao>().Create(dao);
                    _uow.Save();
                }
                else
                {
                    // Fields with no matching value on the node keep their defaults.
                    returnDto = new LoggingValuesDto
                    {
                        ServerId = logDao.ServerId,
                        MachineName = server.Name,
                        MacAddress = server.MacAddress
                    };

                    foreach (var value in logDao.LoggingValues)
                    {
                        // Value names outside the five cases fall through the switch and are
                        // ignored.
                        switch (value.Name)
                        {
                            case LoggingValues.InfoSinkSendToRabbitBool:
                                // The "Possible" flags report whether such a server exists,
                                // separately from the stored preference in RabbitMq and
                                // ElasticSearch.
                                var haveRabbit = Endpoints.Servers.HasServer(ServerNodeTypes.RabbitMqServer);
                                returnDto.RabbitMq = value.ValueAsBool;
                                returnDto.RabbitMqPossible = haveRabbit;
                                log.AddValue("haveRabbit", haveRabbit);
                                break;
                            case LoggingValues.InfoSinkSendToRabbitExchangeName:
                                returnDto.RabbitMqExchange = value.ValueAsString;
                                break;
                            case LoggingValues.InfoSinkSendToElasticSearchBool:
                                var haveElastic = Endpoints.Servers.HasServer(ServerNodeTypes.ElasticSearch);
                                returnDto.ElasticSearch = value.ValueAsBool;
                                returnDto.ElasticSearchPossible = haveElastic;
                                log.AddValue("haveElastic", haveElastic);
                                break;
                            case LoggingValues.InfoSinkElasticSearchUrl:
                                returnDto.ElasticSearchUri = value.ValueAsString;
                                break;
                            case LoggingValues.InfoSinkElasticSearchIndexFormat:
                                returnDto.ElasticSearchIndex = value.ValueAsString;
                                break;
                        }
                    }
                }
            }
            else
            {
                // An unknown IP is only logged, and the method returns null, the same result as a
                // first-time node creation.
                log.AddValue("server is null");
                log.AddValue("server is invalid");
            }

            // The log is written on every path, including the not-found one.
            Logger.Log(log);

            return returnDto;
        }

        public StatusDto SetLoggingValues(LoggingValuesDto loggingDto)
        {
            var log = new LogDto(loggingDto);
            // This status is returned as constructed in every branch; success or failure shows up
            // only in the log.
            var status = new StatusDto();
            var server = _uow.Repo<ProvisioningServer>()
                .FirstOrDefault(filter: x => x.Id == loggingDto.ServerId);

            if (server != null)
            {
                UpdateLogger("SetLoggingValues", log);

                var binding = new DefaultServerBindingDto
                {
                    ServerId = server.Id
                };
                Endpoints.UpdateLogContext(log);
                Endpoints.UpdateServiceContext();
                Endpoints.UpdateServerBinding(binding);

                log.AddValue(ServerNodeTypes.RabbitMqServer, Endpoints.Servers.HasServer(ServerNodeTypes.RabbitMqServer));
                log.AddValue(ServerNodeTypes.ElasticSearch, Endpoints.Servers.HasServer(ServerNodeTypes.ElasticSearch));

                // The node is matched on the DTO's ServerId, which equals server.Id after the
                // lookup above.
                var logNode = _uow.Repo<LoggingNodeDao>()
                    .FirstOrDefault(
                        filter: x => x.ServerId == loggingDto.ServerId,
                        include: t => t.Include(x => x.LoggingValues));

                if (logNode == null)
                {
                    log.AddValue("loggingNode is null");
                    log.AddValue("error", "loggingNode invalid");
                }
                else
                {
                    // setRemote becomes true once any compared value differs and then stays true.
                    // For example, an unchanged Rabbit flag followed by a new URL gives false,
                    // then true. wasChanged keeps its last value for names the switch skips.
                    var wasChanged = false;
                    var setRemote = false;

                    // Every recognised value is overwritten from the DTO, whether or not it
                    // differs, so this sets all five settings at once.
                    foreach (var value in logNode.LoggingValues)
                    {
                        switch (value.Name)
                        {
                            case LoggingValues.InfoSinkSendToRabbitBool:
                                wasChanged = value.ValueAsBool != loggingDto.RabbitMq;
                                value.ValueAsBool = loggingDto.RabbitMq;
                                break;
                            case LoggingValues.InfoSinkSendToRabbitExchangeName:
                                wasChanged = value.ValueAsString != loggingDto.RabbitMqExchange;
                                value.ValueAsString = loggingDto.RabbitMqExchange;
                                break;
                            case LoggingValues.InfoSinkSendToElasticSearchBool:
                                wasChanged = value.ValueAsBool != loggingDto.ElasticSearch;
                                value.ValueAsBool = loggingDto.ElasticSearch;
                                break;
                            case LoggingValues.InfoSinkElasticSearchUrl:
                                wasChanged = value.ValueAsString != loggingDto.ElasticSearchUri;
                                value.ValueAsString = loggingDto.ElasticSearchUri;
                                break;
                            case LoggingValues.InfoSinkElasticSearchIndexFormat:
                                wasChanged = value.ValueAsString != loggingDto.ElasticSearchIndex;
                                value.ValueAsString = loggingDto.ElasticSearchIndex;
                                break;
                        }

                        if (wasChanged)
                        {
                            setRemote = true;
                        }

                        // Logged once per stored value, so the log shows how setRemote progresses
                        // through the loop.
                        log.AddValue("setRemote", setRemote);
                    }
                }

                // Save runs whenever the server was found, including when no logging node exists,
                // in which case nothing has been modified.
                _uow.Save();
            }
            else
            {
                log.AddValue("server is null");
                log.AddValue("error", "server is invalid");
            }

            Logger.Log(log);

            return status;
        }

        public LogFileDto GetLogFileContents(LogFileDto fileDto)
        {
            var log = new LogDto(fileDto);
            UpdateLogger("GetLogFileContents", log);

            // A new factory is built per call, and the command it creates reports through this
            // call's log.
            var endpoints = new EndpointsFactory();
            endpoints.ExternalLogContext = log;
            var command = endpoints.CreateServerCommunication();

            // The file read is the one chosen (its name, in the folder the logging agent runs in).
            fileDto.LogFilePath = fileDto.LogFileName;
            // The returned DTO is the caller's object, changed in place with the path and content.
            fileDto.LogFileContent = command.GetFlatFileContents(fileDto.LogFilePath);

            log.AddValue("filePath", fileDto.LogFilePath);
            // The whole file content is also written into the log entry.
            log.AddValue("fileContents", fileDto.LogFileContent);
            Logger.Log(log);

            return fileDto;
        }

        /// <summary>
        /// Clears the service log file chosen; whether it was emptied (not, when it is not there).
        /// </summary>
        public StatusDto DeleteLogFileContents(LogFileDto fileDto)
        {
            var log = new LogDto(fileDto);
            UpdateLogger("DeleteLogFileContents", log);

            // This uses the same factory-and-command setup as GetLogFileContents, but the agent's
            // reply is stored in LogFileContent.
            var endpoints = new EndpointsFactory();
            endpoints.ExternalLogContext = log;
            var command = endpoints.CreateServerCommunication();

            fileDto.LogFilePath = fileDto.LogFileName;
            fileDto.LogFileContent = command.DeleteFlatFileContents(fileDto.LogFilePath);

            log.AddValue("filePath", fileDto.LogFilePath);
            log.AddValue("fileContents", fileDto.LogFileContent);
            Logger.Log(log);
            // the agent answers "1" when it emptied the file, "0" when there was none
            return new StatusDto { IsSuccess = fileDto.LogFileContent == "1", HttpStatus = fileDto.LogFileContent == "1" ? System.Net.HttpStatusCode.OK : System.Net.HttpStatusCode.NotFound };
        }
        #endregion

    }
}
