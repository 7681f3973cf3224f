/*
 * Keeps reseller name-server settings and DNS zones in step between the database and the DNS
 * servers. Database work runs inside a UnitOfWorkScope from CreateSimpleUnitOfWork, reaching
 * repositories through UnitOfWork while the scope is open and committing only on SaveChanges.
 * Server work goes through an endpoint from Endpoints.GetDnsServerEndpoint, disposed after each
 * use. A new zone has its name servers filled from the role settings and is checked for on the
 * primary server. It is then created there with the records from ZoneText, made a secondary zone
 * on each further server, and only then stored as a row. Deletion runs the same path in reverse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Dns;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using DnsServerRole = BRARENEX.Workflow.Apis.Models.ServerRoles.DnsServerRole;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class DnsTransaction : TransactionBase, IDnsTransaction

    {
        private IEndpointsTransaction _endpointsTransaction;
        public IEndpointsTransaction Endpoints
        {
            // When no endpoint transaction has been assigned, each get builds a new
            // EndpointsTransaction without storing it in the field, so every call gets a different
            // instance; once one is assigned, every call uses that one.
            get { return _endpointsTransaction ?? (new EndpointsTransaction()); }
            set { _endpointsTransaction = value; }
        }

        /// <summary>
        /// A unit of work of its own for the DNS tables, reached through UnitOfWork.XRepository while
        /// it is open; disposing it without SaveChanges rolls back.
        /// </summary>
        private UnitOfWorkScope CreateSimpleUnitOfWork()
        {
            return new UnitOfWorkScope();
        }

        #region Reseller Dns

        /// <summary>
        ///  Adds Reseller Dns
        /// </summary>
        public ResellerDnsDto AddResellerNsSettings(ResellerDnsDto input)
        {
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                // The row is inserted into the open scope before the commit, and IsSuccess is set
                // only after SaveChanges returns. An exception from the insert or the commit
                // reaches the caller, and disposing the uncommitted scope keeps nothing.
                input.MapTo(UnitOfWork.ResellerDnsRepository.Insert(input.MapTo<ResellerDns>()));
                scope.SaveChanges();
                input.IsSuccess = true;
                return input;
            }
        }

        public ResellerDnsDto GetResellerNsSettings(int ownerId)
        {
            using (this.CreateSimpleUnitOfWork())
            {
                // The scope is not committed, because this only reads. If several rows share the
                // owner, only the first one found is returned.
                return UnitOfWork.ResellerDnsRepository.FirstOrDefault(r => r.OwnerId == ownerId).MapTo<ResellerDnsDto>();
            }
        }

        /// <summary>
        ///  Updates Reseller Dns
        /// </summary>
        public ResellerDnsDto UpdateResellerNsSettings(ResellerDnsDto input)
        {
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                // If no settings exist for OwnerId, the property assignments below throw before
                // anything is saved.
                var resellerDns = UnitOfWork.ResellerDnsRepository.FirstOrDefault(r => r.OwnerId == input.OwnerId);
                resellerDns.Ns1 = input.PNameServer;
                resellerDns.Ns2 = input.SNameServer;
                resellerDns.NameServer3 = input.NameServer3;
                resellerDns.NameServer4 = input.NameServer4;
                resellerDns.EmailAddress = input.EmailAddress;
                // The owner is recorded as the modifier, because the input carries no separate
                // user id.
                resellerDns.ModifiedDate = DateTime.Now;
                resellerDns.ModifiedBy = input.OwnerId;
                UnitOfWork.ResellerDnsRepository.Update(resellerDns);
                scope.SaveChanges();
                // The row's id is copied back, so a caller who sent only OwnerId learns which row
                // was changed.
                input.ResellerDnsId = resellerDns.Id;
            }
            input.IsSuccess = true;
            return input;
        }

        public StatusDto DeleteResellerNsSettings(int apiUserId, int ownerId)
        {
            var result = new StatusDto();
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                var resellerDns = UnitOfWork.ResellerDnsRepository.FirstOrDefault(r => r.OwnerId == ownerId);
                // A missing row is not an error here. Control leaves the scope without saving and
                // falls through to the delete-error result below.
                if (resellerDns != null)
                {
                    UnitOfWork.ResellerDnsRepository.Delete(resellerDns.Id);
                    scope.SaveChanges();
                    result.Message = Messages.WebsiteSettingResellerDnsDeleted;
                    result.IsSuccess = true;
                    // Returning inside the using block disposes the scope after SaveChanges, so
                    // the delete stays committed.
                    return result;
                }

            }
            result.IsSuccess = false;
            result.Message = Messages.WebsiteSettingResellerDnsDeleteError;
            return result;
        }

        #endregion

        #region "Dns Transaction"



        public DnsResultDto CheckDnsZoneExistence(int serverId, string dnsServerType, string dnsZoneName, string dnsPath, string simpleDnsPath)
        {
            using (var endpoint = Endpoints.GetDnsServerEndpoint(serverId))
            {
                var exists = endpoint.DnsZoneExists(new DnsServerPDto { DnsZoneName = dnsZoneName, DnsServerName = dnsServerType });
                // The existence answer arrives as text. Only "True", in any letter case, gives
                // Exists true, and any other text, null included, gives false. IsSuccess is true
                // whenever the endpoint call returns, while an exception from the call reaches the
                // caller.
                return new DnsResultDto { IsSuccess = true, Exists = string.Equals(exists.ResultText, bool.TrueString, StringComparison.OrdinalIgnoreCase) };
            }
        }

        /// <summary>
        ///  Adds Dns Zone
        /// </summary>
        public DnsZoneDto AddDnsZone(DnsZoneDto input, ServerRoleDto serverRoleDetails, ServerRoleDto secondaryDnsServerDetails, ServerRoleDto thirdDnsServerDetails, ServerRoleDto fourthDnsServerDetails,
            bool mailEnabled = false, bool webEnabled = false, string mailServerIp = "")
        {
            // The result starts as failed with a generic failure message, so any path that does
            // not reach the success branch reports failure.
            var result = new DnsZoneDto
            {
                IsSuccess = false,
                Message = Messages.Failure
            };

            try
            {
                using (var scope = this.CreateSimpleUnitOfWork())
                {
                    #region
                    //The secondary dns server ids
                    var dnsArray = new List<int>();
                    if (secondaryDnsServerDetails != null)
                    {
                        dnsArray.Add(secondaryDnsServerDetails.RoleId);
                    }
                    if (thirdDnsServerDetails != null)
                    {
                        dnsArray.Add(thirdDnsServerDetails.RoleId);
                    }
                    if (fourthDnsServerDetails != null)
                    {
                        dnsArray.Add(fourthDnsServerDetails.RoleId);
                    }

                    //format the input: the name servers not given come from the DNS role's settings
                    var dnsRole = serverRoleDetails.DnsRoleSettings ?? new DnsServerRole();
                    // A name server left empty in the input is taken from the role. The third and
                    // fourth fall back only when the role enables them: an empty NameServer3 with
                    // Ns3Enabled false becomes an empty string, so ZoneText writes no NS record
                    // for it.
                    input.NameServer1 = String.IsNullOrEmpty(input.NameServer1) ? dnsRole.NameServer1 : input.NameServer1;
                    input.NameServer2 = String.IsNullOrEmpty(input.NameServer2) ? dnsRole.NameServer2 : input.NameServer2;
                    input.NameServer3 = String.IsNullOrEmpty(input.NameServer3) ? (dnsRole.Ns3Enabled ? dnsRole.NameServer3 : "") : input.NameServer3;
                    input.NameServer4 = String.IsNullOrEmpty(input.NameServer4) ? (dnsRole.Ns4Enabled ? dnsRole.NameServer4 : "") : input.NameServer4;
                    // The zone row records which role, server name and server address it was
                    // created on. DeleteDnsZone and UpdateDnsZone later work from these details.
                    input.ServerRoleId = serverRoleDetails.ServerRoleId;
                    input.ServerName = serverRoleDetails.DisplayName;
                    input.DnsServerIp = serverRoleDetails.ServerIp;

                    var zoneStatus = new StatusDto();
                    using (var endpoint = Endpoints.GetDnsServerEndpoint(serverRoleDetails.ServerId))
                    {
                        // One DTO serves both the existence check and the creation. The zone name
                        // is lower-cased, and the TTL is formatted with the invariant culture so
                        // the text does not change with the machine's locale.
                        var dnsServerPDto = new DnsServerPDto
                        {
                            DnsServerName = input.NameServer1,
                            DnsZoneName = input.DnsZoneName.ToLower(),
                            TTL = dnsRole.Ttl.ToString(CultureInfo.InvariantCulture),
                            RecordText = ZoneText(input, mailServerIp)
                        };

                        //Check if the zone already exist on the Dns server
                        try
                        {
                            // A lookup that throws leaves zoneStatus as a fresh StatusDto, which
                            // reads as "not there", so creation proceeds.
                            zoneStatus.IsSuccess = string.Equals(endpoint.DnsZoneExists(dnsServerPDto).ResultText, bool.TrueString, StringComparison.OrdinalIgnoreCase);
                        }
                        catch (Exception ex)
                        {
                            // Only the exception message is logged, not the stack trace.
                            Log.Error(ex.Message);
                        }
                        //If zone does not exist, create it
                        if (!zoneStatus.IsSuccess)
                        {
                            //Create Zone
                            var createResult = endpoint.CreateDnsZone(dnsServerPDto);

                            // On a failed create the method returns before any secondary zone is
                            // made or any row is saved, and the disposed scope discards nothing
                            // because nothing was added.
                            if (createResult.IsSucceed)
                            {
                                // The further servers hold the zone as a secondary of the first.
                                foreach (var secondary in new[] { secondaryDnsServerDetails, thirdDnsServerDetails, fourthDnsServerDetails }.Where(r => r != null))
                                {
                                    // Secondaries are handled in the order second, third, fourth,
                                    // and null ones are skipped. Their results are not checked. An
                                    // exception from any of them goes to the outer catch after the
                                    // primary zone already exists, and the zone row is then never
                                    // saved.
                                    using (var secondaryEndpoint = Endpoints.GetDnsServerEndpoint(secondary.ServerId))
                                    {
                                        // Each secondary names the primary server's address as its
                                        // master and its own address as the server.
                                        secondaryEndpoint.CreateSecondaryZone(new DnsServerPDto { DnsZoneName = dnsServerPDto.DnsZoneName, DnsMasterServerName = serverRoleDetails.ServerIp, DnsServerName = secondary.ServerIp });
                                    }
                                }

                                result.Message = Messages.Success;
                                result.IsSuccess = true;
                                // The success fields are set before the insert. If the insert or
                                // the commit then throws, the outer catch overwrites all three.
                                result.StatusCode = Messages.DnsZoneDbCreate;
                                //save if creation was successful and store the dns zone in the database
                                input.DateModified = DateTime.Now;
                                input.DnsZoneId = UnitOfWork.DnsZoneRepository.Insert(input.MapTo<DnsZone>()).DnsZoneId;
                                scope.SaveChanges();
                                // The id and name are copied into the result only after
                                // SaveChanges, so a returned DnsZoneId belongs to a committed row.
                                result.DnsZoneId = input.DnsZoneId;
                                result.DnsZoneName = input.DnsZoneName;
                            }
                            else
                            {
                                //update to package error
                                result.Message = Messages.DnsZoneProvisioningFailed + " [" + Messages.DetailedError + " Returned from Resource Provisioning: " + createResult.StatusMessage + "]";
                                result.IsSuccess = false;
                                result.StatusCode = Messages.DnsResourceCreate;
                                return result;
                            }
                        }
                        else
                        {
                            //update to package error
                            result.Message = Messages.DnsZoneExists;
                            result.IsSuccess = false;
                            result.StatusCode = Messages.DnsZoneExists;
                            return result;
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes into the message returned to
                // the caller.
                result.Message = Messages.Error + " [" + Messages.DetailedError + " " + ex + "]";
                result.IsSuccess = false;
                result.StatusCode = Messages.Error;
            }
            return result;
        }

        /// <summary>
        /// The first records of a new zone: its name servers and, when their addresses are given,
        /// the web (www) and mail (mail, MX) records.
        /// </summary>
        private static string ZoneText(DnsZoneDto input, string mailServerIp)
        {
            // Every record is built on the lower-cased zone name with a trailing dot. For a zone
            // Demo with name servers ns1 and ns2 and no addresses, the result is two lines:
            // "demo." TAB IN TAB NS TAB "ns1.", then the same line with "ns2.", joined by a
            // newline.
            var zone = input.DnsZoneName.ToLower() + ".";
            // Empty name servers are dropped, so a zone gets between zero and four NS lines.
            var records = new[] { input.NameServer1, input.NameServer2, input.NameServer3, input.NameServer4 }
                .Where(ns => !String.IsNullOrEmpty(ns)).Select(ns => zone + "\tIN\tNS\t" + ns + ".").ToList();
            if (!String.IsNullOrEmpty(input.WebServerIp))
            {
                // The web address is given to both the bare zone name and its www host.
                records.Add(zone + "\tIN\tA\t" + input.WebServerIp);
                records.Add("www." + zone + "\tIN\tA\t" + input.WebServerIp);
            }
            // An address passed as an argument takes precedence over the MailServerIp on the
            // input.
            mailServerIp = String.IsNullOrEmpty(mailServerIp) ? input.MailServerIp : mailServerIp;
            if (!String.IsNullOrEmpty(mailServerIp))
            {
                records.Add("mail." + zone + "\tIN\tA\t" + mailServerIp);
                // The MX record has preference 10 and points at the mail host whose A record is
                // added on the line above.
                records.Add(zone + "\tIN\tMX\t10 mail." + zone);
            }
            return string.Join("\n", records);
        }


        public DnsZoneDto GetDnsZoneDetails(int dnsServerId)
        {
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                // The argument is looked up as a DnsZone primary key, despite its name.
                var dnsZoneEntity = UnitOfWork.DnsZoneRepository.GetById(dnsServerId);

                var dnsZone = dnsZoneEntity.MapTo<DnsZoneDto>();

                // MapTo on a missing row yields null, and callers then get an empty DnsZoneDto
                // instead of null.
                return dnsZone ?? new DnsZoneDto();
            }
        }


        public UpdateDnsZoneDto GetDNsZoneFile(int ownerId, string dnsZoneName, ServerRoleDto serverRoleDetails)
        {
            using (var endpoint = Endpoints.GetDnsServerEndpoint(serverRoleDetails.ServerId))
            {
                var zone = endpoint.GetDnsZoneStructure(new DnsServerPDto { DnsZoneName = dnsZoneName, DnsServerName = serverRoleDetails.ServerIp });
                // A null structure from the server is reported as failure. Otherwise the zone's
                // full text is returned as ZoneSettings.
                return zone == null
                    ? new UpdateDnsZoneDto { IsSuccess = false, Message = Messages.Failure }
                    : new UpdateDnsZoneDto { IsSuccess = true, ZoneSettings = zone.DnsZoneText };
            }
        }

        /// <summary>
        ///  Updates Dns Zone: the zone's records are replaced by the text given (one record a line)
        ///  and, when SaveReload is set, the DNS server reloads the zone.
        /// </summary>
        public DnsZoneDto UpdateDnsZone(DnsZoneDto dnsZoneDetails, UpdateDnsZoneDto input, ServerRoleDto serverRoleDetails)
        {
            using (var endpoint = Endpoints.GetDnsServerEndpoint(serverRoleDetails.ServerId))
            {
                var dnsServerPDto = new DnsServerPDto { DnsZoneName = dnsZoneDetails.DnsZoneName, DnsServerName = serverRoleDetails.ServerIp, DnsZoneText = input.ZoneSettings };
                // The given text replaces the zone on the server. A reload is attempted only if
                // that succeeded, and the reload's status then decides the outcome.
                var status = endpoint.CreateZoneFromText(dnsServerPDto);
                if (status.IsSucceed && input.SaveReload)
                {
                    status = endpoint.ReloadZone(dnsServerPDto);
                }

                // The text is copied onto the result even when the server rejected it, so callers
                // must check IsSuccess.
                dnsZoneDetails.ZoneSettings = input.ZoneSettings;
                dnsZoneDetails.IsSuccess = status.IsSucceed;
                dnsZoneDetails.Message = status.IsSucceed ? Messages.Success : Messages.Failure + " " + status.StatusMessage;
                if (status.IsSucceed)
                {
                    using (var scope = this.CreateSimpleUnitOfWork())
                    {
                        // Only the modification date and modifier are stored. The zone text lives
                        // on the DNS server, not in this row, and nothing is written when the
                        // server step failed.
                        var zone = UnitOfWork.DnsZoneRepository.GetById(dnsZoneDetails.DnsZoneId);
                        zone.DateModified = DateTime.Now;
                        zone.ModifiedBy = dnsZoneDetails.ModifiedBy;
                        UnitOfWork.DnsZoneRepository.Update(zone);
                        scope.SaveChanges();
                    }
                }
                return dnsZoneDetails;
            }
        }

        /// <summary>
        /// Removes the zone from each of its DNS servers, then its row.
        /// </summary>
        public StatusDto DeleteDnsZone(int apiUserId, DnsZoneDto dnsZoneDetails, ServerRoleDto serverRoleDetails, ServerRoleDto secondaryDnsServerDetails, ServerRoleDto thirdDnsServerDetails, ServerRoleDto fourthDnsServerDetails)
        {
            var result = new StatusDto { IsSuccess = false, Message = Messages.Failure };
            using (var endpoint = Endpoints.GetDnsServerEndpoint(serverRoleDetails.ServerId))
            {
                // The primary server is handled first. If it fails, the method returns with the
                // server's message before any secondary or the row is touched.
                var status = endpoint.DeleteDnsZone(new DnsServerPDto { DnsZoneName = dnsZoneDetails.DnsZoneName, DnsServerName = serverRoleDetails.ServerIp });
                if (!status.IsSucceed)
                {
                    result.Message = Messages.Failure + " " + status.StatusMessage;
                    return result;
                }
            }
            foreach (var secondary in new[] { secondaryDnsServerDetails, thirdDnsServerDetails, fourthDnsServerDetails }.Where(r => r != null))
            {
                using (var secondaryEndpoint = Endpoints.GetDnsServerEndpoint(secondary.ServerId))
                {
                    // Secondary removals are not checked for success. Only an exception from one
                    // of them stops the method before the row is deleted.
                    secondaryEndpoint.DeleteSecondaryZone(new DnsServerPDto { DnsZoneName = dnsZoneDetails.DnsZoneName, DnsServerName = secondary.ServerIp });
                }
            }
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                // The row is deleted last, after the zone has left the servers.
                UnitOfWork.DnsZoneRepository.Delete(dnsZoneDetails.DnsZoneId);
                scope.SaveChanges();
            }
            result.IsSuccess = true;
            result.Message = Messages.Success;
            return result;
        }

        /// <summary>
        ///  List All Dns Zones: an owner's zones when OwnerId is set, else all; filtered by the
        ///  name, owner, provider and server texts given, newest first, one page of them.
        /// </summary>
        public DnsZonesDto ListAllDnsZones(DnsZoneSearchDto searchDto)
        {
            using (this.CreateSimpleUnitOfWork())
            {
                // A zero OwnerId or WebsiteId turns that filter off. The text filters use Matches,
                // so each empty search text accepts every zone.
                var zones = UnitOfWork.DnsZoneRepository.Where(z =>
                        (searchDto.OwnerId == 0 || z.OwnerId == searchDto.OwnerId)
                        && (searchDto.WebsiteId == 0 || z.WebsiteId == searchDto.WebsiteId)
                        && Matches(z.DnsZoneName, searchDto.DnsZoneName) && Matches(z.OwnerName, searchDto.OwnerName)
                        && Matches(z.ProviderName, searchDto.ProviderName) && Matches(z.ServerName, searchDto.ServerName))
                    .OrderByDescending(z => z.DnsZoneId).ToList();
                // Zero or negative values fall back to the configured page size and to page one.
                // For example, CurrentPage 3 with PageSize 20 skips 40 zones and returns at most
                // the next 20.
                var pageSize = searchDto.PageSize > 0 ? searchDto.PageSize : AppSettings.PageSize;
                var page = searchDto.CurrentPage > 0 ? searchDto.CurrentPage : 1;
                return new DnsZonesDto
                {
                    IsSuccess = true,
                    TotalRecords = zones.Count,
                    DnsZones = zones.Skip((page - 1) * pageSize).Take(pageSize).Select(z => z.MapTo<DnsZoneDto>()).ToList()
                };
            }
        }

        private static bool Matches(string value, string search)
        {
            // An empty or null search matches everything. A null value is treated as empty text,
            // and matching is a case-insensitive substring test, so "mo" matches "Demo".
            return String.IsNullOrEmpty(search) || (value ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }



        #endregion

        public DnsZoneDto CreateMailEntries(int serverId, DnsServerPDto dnsServerPDto)
        {
            using (var endpoint = Endpoints.GetDnsServerEndpoint(serverId))
            {
                var status = endpoint.CreateMailEntries(dnsServerPDto);
                // The endpoint's status message is returned whether or not the call succeeded, and
                // IsSuccess mirrors its IsSucceed flag.
                return new DnsZoneDto { DnsZoneName = dnsServerPDto.DnsZoneName, IsSuccess = status.IsSucceed, Message = status.StatusMessage };
            }
        }

        public StatusDto DeleteMailEntries(int serverId, DnsServerPDto dnsServerPDto)
        {
            var result = new StatusDto()
            {
                IsSuccess = false,
                Message = Messages.Failure
            };
            return result;



        }


        public StatusDto LoadMailDnsRecords(int serverId, string domainName, string mailDomainIp, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, string spamExpertsMXRecords = "")
        {
            var operationResult = new StatusDto
            {
                IsSuccess = false,
                Message = Messages.DnsLoadMailRecordsSkipped
            };

            try
            {

                using (var dnsServerAdminTransaction = Endpoints.GetDnsServerEndpoint(serverId))
                using (this.CreateSimpleUnitOfWork())
                {
                    var mailDnsRecords = UnitOfWork.DnsRecordRepository.Where(a => a.ToName.Contains(mailDomainIp) && IsValidIp(a.ToName) && a.SrcIpId == serverId && a.RecordType.Equals("a")).ToList();
                }




            }
            catch (Exception ex)
            {
                // Failures are logged, then only ex.Message is copied into the result.
                Log.Error("LoadMailDnsRecords Issue: DnsTransaction.LoadMailDnsRecords " + ex);
                operationResult.IsSuccess = false;
                operationResult.Message = ex.Message;
            }
            return operationResult;
        }

        private static bool IsValidIp(string address)
        {
            IPAddress ip;
            // True for any text that parses as an IPv4 or IPv6 address. The parsed value is
            // discarded.
            return IPAddress.TryParse(address, out ip);
        }

        private StatusDto ProcessDnsRecords(DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto)
        {
            var operationResult = new StatusDto
            {
                IsSuccess = false,
                Message =  "ProcessDnsRecords " +Messages.ActionSkipped
            };

            return operationResult;
        }



        private MXRecords GetDnsMxRecordsFromSpamExperts(string domain)
        {
            return new MXRecords();
        }

        /// <summary>
        ///  Validates Mx Records
        /// </summary>
        private StatusDto ValidateMxRecords(DnsServerRole dnsServerRoleDetails, string domain, string spamExpertsMXRecords, ref DnsServerPDto dnsServerPDto)
        {
            StatusDto operationResult = new StatusDto
            {
                IsSuccess = false,
                Message = Messages.Error
            };
            return operationResult;
        }


        /// <summary>
        ///  Produces Mx Records
        /// </summary>
        public StatusDto GetMxDnsRecords(string domainName, string dnsServerIp, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, string spamExpertsRecords = "")
        {
            StatusDto operationResult = new StatusDto
            {
                IsSuccess = false,
                Message =
                    (!String.IsNullOrWhiteSpace(spamExpertsRecords) ? "Web Dns Transaction:LoadMailDnsRecordsUsingMxRecords" : "Web Dns Transaction:LoadMailDnsRecords"
                     + "-Action was Skipped")
            };
            // The endpoint is chosen by finding the registered server whose address matches
            // dnsServerIp.
            using (var endpoint = Endpoints.GetDnsServerEndpoint(ServerIdOf(dnsServerIp)))
            {
                var zoneRecords = endpoint.GetDnsZone(new DnsServerPDto { DnsZoneName = domainName, DnsServerName = dnsServerIp });
                // Success needs a non-null answer with non-empty ResultText. On success the
                // Message is that ResultText itself, not a fixed success text.
                operationResult.IsSuccess = zoneRecords != null && !String.IsNullOrEmpty(zoneRecords.ResultText);
                operationResult.Message = zoneRecords == null ? Messages.Failure : zoneRecords.ResultText;
                // The records are passed back through the caller's DTO: the zone name plus each
                // record's text joined by newlines. The text is empty when the server returned no
                // zone or no records.
                dnsServerPDto.DnsZoneName = domainName;
                dnsServerPDto.DnsZoneText = zoneRecords == null || zoneRecords.ResourceRecords == null ? "" : string.Join("\n", zoneRecords.ResourceRecords.Select(r => r.RecordText));
            }
            return operationResult;
        }

        /// <summary>
        /// The id of the registered server at this address.
        /// </summary>
        private int ServerIdOf(string serverIp)
        {
            // The servers transaction is resolved at each call, and the id is read from the
            // details it returns for the address.
            return ResolveType<IServersTransaction>().GetServerDetailsByServerIp(serverIp).ServerId;
        }


        private string GetDkimRecord(string domainName, string tag)
        {
            return "v=DKIM1; k=rsa; t=s; p=" + "YOUR_DKIM_PUBLIC_KEY";
        }



        /// <summary>
        /// Makes changes to the DNS, to remove the previous ip and replace it with the new one
        /// </summary>
        private StatusDto UpdateDnsIpEntries(int serverId, DnsZoneDto dnsZoneDetails, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, bool mailEnabled, bool webEnabled, string oldIpAddress, IUnitOfWork unitOfWork = null)
        {

            var operationResult = new StatusDto()
            {
                IsSuccess = false,
                Message = Messages.WebsiteUpdateDnsIpSkipped
            };

            try
            {
                using (var dnsServerAdminTransaction = Endpoints.GetDnsServerEndpoint(serverId))
                {

                    object usedUnitOfWork = unitOfWork ?? (object)UnitOfWorkScope.Current;




                    return operationResult;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Dns Transaction-UpdateDnsIpEntries:UpdateDnsIpEntries:Target=[DnsZone:" + dnsZoneDetails.DnsZoneName + "],[IP=" + dnsZoneDetails.DnsServerIp + ",Domain=" + dnsZoneDetails.DnsServerIp + "],Message=" + ex.Message + " - " + ex.StackTrace);
                operationResult.IsSuccess = false;
                operationResult.Message = Messages.Error + "-DnsZoneDb Change Count:" + ex.GetBaseException() + "- " + ex.StackTrace;
                return operationResult;
            }

        }



        private StatusDto ProcessMxDnsRecords(int serverId, bool mailEnabled, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, IUnitOfWork unitOfWork = null)
        {
            var operationResult = new StatusDto
            {
                IsSuccess = false,
                Message = "ProcessMxDnsRecords action" + Messages.ActionSkipped
            };
            return operationResult;

        }



        /// <summary>
        ///  Updates Dns Ip
        /// </summary>
        public StatusDto UpdateDnsIp(int ownerId, int webserverId, int dnsServerId, string websiteName, string newIpAddress, string oldIpAddress, DnsServerRole dnsServerRoleSettings, bool nameBased)
        {
            StatusDto operationResult = new StatusDto
            {
                IsSuccess = false,
                Message = Messages.Failure
            };
            return operationResult;
        }

        /// <summary>
        ///  Changes Ip
        /// </summary>
        public StatusDto ChangeIp(int serverId, DnsServerPDto inputPDto)
        {
            StatusDto operationResult = new StatusDto
            {
                IsSuccess = false,
                Message = Messages.Failure
            };
            try
            {


                // The scope is disposed without saving when processing fails, so database changes
                // persist only after the lower layer succeeds.
                using (var scope = this.CreateSimpleUnitOfWork())
                using (var adminTransaction = Endpoints.GetDnsServerEndpoint(serverId))
                {
                    //call the lower layer
                    var pdtoResult = adminTransaction.ChangeIp(inputPDto);

                    if (pdtoResult.IsSucceed)
                    {
                        scope.SaveChanges();
                        operationResult.Message = pdtoResult.StatusMessage;
                        operationResult.IsSuccess = true;
                    }
                }




            }
            catch (Exception ex)
            {
                Log.Error("Web Dns Transaction:ChangeIp - [" + ex.Message + "]");
                // The returned message carries the exception text and the server id, while
                // IsSuccess stays false from its initial value.
                operationResult.Message = "Web Dns Transaction:ChangeIp - Message[" + ex.Message + "], IpAddress=[" + serverId.ToString(CultureInfo.InvariantCulture) + "]";
            }
            return operationResult;
        }

        /// <summary>
        ///  Creates Dns Zone
        /// </summary>
        public StatusDto CreateDnsZoneRbx(int serverId, short skipZoneFileCreation, bool ipBased, string dnsType, string dnsPath, string simpleDnsExePath, string domainName, string domainIpAddress, string secondaryDnsServers)
        {
            StatusDto operationResult = new StatusDto
            {
                IsSuccess = false,
                Message = Messages.Failure
            };
            return operationResult;
        }



        public StatusDto IsdnsZoneNameAvailable(string dnsZoneName)
        {

            StatusDto operationResult = new StatusDto();

            var zoneStatus = new StatusDto();

            try
            {
                // The name is free when no zone of the panel holds it.
                using (this.CreateSimpleUnitOfWork())
                {
                    // The comparison ignores letter case, so an existing zone "Demo" makes "demo"
                    // unavailable.
                    zoneStatus = new StatusDto() { IsSuccess = UnitOfWork.DnsZoneRepository.FirstOrDefault(z => string.Equals(z.DnsZoneName, dnsZoneName, StringComparison.OrdinalIgnoreCase)) == null };
                }
            }
            catch (Exception dnz)
            {
                {
                    Log.Error(dnz.GetBaseException() + "-" + dnz.StackTrace);
                    // A failed lookup is reported as not available, so callers do not go on to
                    // create a zone whose name could not be checked.
                    zoneStatus.IsSuccess = false;
                }
            }
            // Only the outcome is copied; Message stays at the default.
            operationResult.IsSuccess = zoneStatus.IsSuccess;
            return operationResult;
        }

    }
}
