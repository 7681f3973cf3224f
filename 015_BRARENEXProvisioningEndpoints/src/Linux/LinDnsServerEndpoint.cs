/*
 * Implements DNS zone and record management for a Linux host by generating configuration files
 * locally, pushing them to the named DNS server, and running remote scripts whose text output
 * decides each result. Zone creation runs SaveZoneFile, then
 * BashFileHelper.BuildConfigurationFiles, then SendFile, then CreateNewZone on the file's remote
 * path. Record changes instead send formatted command strings through SendAndReceiveFile or
 * SendAndReceiveCustomScript. Most methods turn the remote output into a StatusPDto by substring
 * tests: text containing "Error" fails, a method-specific success word succeeds, and anything else
 * is Undefined. ConnectTo must run before any method that logs the endpoint, because those logs
 * read the stored service detail.
 */
using BRARENEX.Provisioning.Endpoints.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Principal;
using System.ServiceModel.Channels;
using System.Text;

using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Common.Helpers;


namespace BRARENEX.Provisioning.Endpoints.Linux
{
    public partial class LinDnsServerEndpoint : LinuxBase, IDnsServerEndpoint
    {
        /// <summary>
        /// Set only by ConnectTo and read when CreateDnsZone, UpdateDnsZone and CreateSecondaryZone
        /// log "EndPoint:". While it is null, those log calls throw a NullReferenceException when
        /// they dereference it.
        /// </summary>
        ServiceDetailDto _serviceDetail;

        /// <summary>
        /// Stores the service detail without validating it, so a null argument is accepted here and
        /// fails later at the first log that reads EndPoint.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            _serviceDetail = serviceDetail;
        }

        /// <summary>
        /// Creates a primary zone in four stages and returns at the first stage that fails: save
        /// the zone file, render the "bind" and "pdns" configs, upload the rendered file, and
        /// register the zone remotely. The same "Error" substring test decides failure after both
        /// the upload and the registration.
        /// </summary>
        public StatusPDto CreateDnsZone(DnsServerPDto dnsManager)
        {
            StatusPDto status;
            //save the zone file
            status = SaveZoneFile(dnsManager);
            if (!status.IsSucceed)
                return status;


            // The template and output directory names are relative, so they resolve against the
            // process's current directory in the same way UpdateDnsZone builds its paths.
            BuildConfigFilesRequestDto buildConfigFilesRequestDto = new BuildConfigFilesRequestDto()
            {
                ServerName = dnsManager.DnsServerName,
                ConfigTypes = new List<string>() { "bind", "pdns" },
                ZoneName = dnsManager.DnsZoneName,
                TempalteDir = "templates",
                OutputDir = "output"
            };
            buildConfigFilesRequestDto.Setting = "TemplateVariable.\"records\" on 30s IN NS ns.nameserver.example, plan.zone-one.example on 30s IN NS ns.nameserver.example, plan2.zone-one.example on 30s IN NS ns.nameserver.example, plan3.zone-one.example on 30s IN NS ns.nameserver.example, viptest.zone-one.example on 30s IN NS ns.nameserver.example, www.zone-one.example on 30s IN NS ns.nameserver.example, site.zone-one.example on 30s IN NS ns.nameserver.example, test1000.zone-one.example on 30s IN NS ns.nameserver.example, test1001.zone-one.example on 30s IN NS ns.nameserver.example, test1002.zone-one.example on 30s IN NS ns.nameserver.example, test1003.zone-one.example on 30s IN NS ns.nameserver.example, test1005.zone-one.example on 30s IN NS ns.nameserver.example, test1006.zone-one.example on 30s IN NS ns.nameserver.example, test1007.zone-one.example on 30s IN NS ns.nameserver.example, test1008.zone-one.example on 30s IN NS ns.nameserver.example, test1009.zone-one.example on 30s IN NS ns.nameserver.example, test1010.zone-one.example on 30s IN NS ns.nameserver.example, test1011.zone-one.example on 30s IN NS ns.nameserver.example, test1012.zone-one.example on 30s IN NS ns.nameserver.example, test1013.zone-one.example on 30s IN NS ns.nameserver.example\"";
            buildConfigFilesRequestDto.Setting = "TemplateVariable.\"zone_notify\" on pdns, server notify test;";
            buildConfigFilesRequestDto.Setting = "TemplateVariable.\"forwarders\" on bind, 8.8.8.8; \n\t\t8.8.4.4;";


            // The response's FilePath is used twice: as is, it is the local upload source, and
            // once rewritten it becomes the remote path passed to CreateNewZone.
            BuildConfigFilesResponseDto buildResponse = BashFileHelper.BuildConfigurationFiles(buildConfigFilesRequestDto);


            // The false argument is passed where CreateZoneFromText passes dnsManager.SyncingFile,
            // so zone creation here never uses the syncing mode for the upload.
            string result = SendFile(buildResponse.FilePath, dnsManager, false);
            // The test is case-sensitive, so output such as "error" or "ERROR" does not stop the
            // method here and flows on to CreateNewZone.
            if (result.Contains("Error"))
            {
                status = new StatusPDto();
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;

                return status;
            }


            // No separators are added around the zone name, so for zone "a.example" the logged
            // detail reads "Zonea.exampleCreated".
            DetailOfAction = "Zone" + dnsManager.DnsZoneName + "Created";
            LogRequest(DetailOfAction, "EndPoint: " + _serviceDetail.EndPoint, "File Name: " + buildResponse.FilePath);

            // Maps the local output path to the remote scripts folder by stripping the
            // backslash-separated prefix, so "templates\output\ns1.bind" becomes
            // "/var/scripts/ns1.bind". A path that lacks that exact backslash segment keeps its
            // whole text appended after "/var/scripts/".
            buildResponse.FilePath = Path.Combine(@"/var/scripts/", buildResponse.FilePath.Replace(@"templates\output\", ""));

            // The two-argument overload takes only the server and the remote file path;
            // CreateSecondaryZone uses a four-argument overload that also passes the zone names.
            result = CreateNewZone(dnsManager.DnsServerName, buildResponse.FilePath);

            if (result.Contains("Error"))
            {

                status = new StatusPDto();
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;
                DetailOfAction = "Error In Create New Zone";
                LogRequest(DetailOfAction, "EndPoint: " + _serviceDetail.EndPoint, "Zone FileName: " + buildResponse.FilePath);

                return status;
            }

            // Reaching here means the output lacked "Error", so success depends on the
            // case-sensitive word "Successful". Output that contains neither word becomes
            // Undefined.
            status = new StatusPDto();
            //check for errors
            if (result.Contains("Error"))
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;
            }
            else if (result.Contains("Successful"))
            {
                status.IsSucceed = true;
                status.StatusCode = ResponseStatus.Success;
                status.StatusMessage = result;
            }
            else
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Undefined;
                // The Undefined message rebuilds the remote command line from _scriptFileAndPath,
                // the "--createzone" switch, the server name and the remote file path, so the log
                // shows what was run.
                status.StatusMessage = "Undefined in LinDnsServerEndpoint.CreateDnsZone while executing:  " + _scriptFileAndPath + "   --createzone  " + dnsManager.DnsServerName + "  " + buildResponse.FilePath;
            }


            DetailOfAction = "New Zone" + dnsManager.DnsZoneName + "Created";
            LogRequest(DetailOfAction, "EndPoint: " + _serviceDetail.EndPoint, "Zone Name: " + dnsManager.DnsZoneName);

            //check for errors
            if (result.Contains("Error"))
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;
            }
            else if (result.Contains("Successful"))
            {
                status.IsSucceed = true;
                status.StatusCode = ResponseStatus.Success;
                status.StatusMessage = result;
            }
            else
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Undefined;
                status.StatusMessage = "E20160514-001 Undefined in LinDnsServerEndpoint.CreateDnsZone while executing:  " + _scriptFileAndPath + "   --createzone  " + dnsManager.DnsServerName + "  " + buildResponse.FilePath;
            }


            DetailOfAction = "New Zone" + dnsManager.DnsZoneName + "Created";
            LogRequest(DetailOfAction, "EndPoint: " + _serviceDetail.EndPoint, "Zone Name: " + dnsManager.DnsZoneName);

            return status;
        }

        /// <summary>
        /// Returns an Undefined status when Action is neither "Add" nor "Remove", and also for
        /// "Remove" with an empty RecordName, because result stays "" and matches neither "Error"
        /// nor "Successful" in the final checks.
        /// </summary>
        public StatusPDto UpdateDnsZone(DnsServerPDto dnsManager)
        //this can be called to add or remove records
        {
            StatusPDto status;
            string result = "";
            //save the zone file
            if (dnsManager.Action == "Add")
            {
                // Add regenerates the whole zone from the saved file instead of appending a single
                // record, and then uploads the rendered files.
                status = SaveZoneFile(dnsManager);
                if (!status.IsSucceed)
                    return status;

                // Unlike CreateDnsZone, no Setting is assigned, so rendering relies only on the
                // server name, the config types and the zone name.
                BuildConfigFilesRequestDto buildConfigFilesRequestDto = new BuildConfigFilesRequestDto()
                {
                    ServerName = dnsManager.DnsServerName,
                    ConfigTypes = new List<string>() { "bind", "pdns" },
                    ZoneName = dnsManager.DnsZoneName,
                    TempalteDir = "templates",
                    OutputDir = "output"
                };

                // The response is not read; the two upload paths are derived by name from the
                // server and zone, so they must match what BuildConfigurationFiles writes.
                BuildConfigFilesResponseDto buildResponse = BashFileHelper.BuildConfigurationFiles(buildConfigFilesRequestDto);

                // The ".bind" and ".pdns" outputs are named from the server name plus a suffix,
                // then adjusted for the zone by Functions.ModifyTemplateFileName.
                string fileName = Functions.ModifyTemplateFileName(dnsManager.DnsServerName + ".bind", dnsManager.DnsZoneName);

                string filePath = Path.Combine(Directory.GetCurrentDirectory(), "templates", "output", fileName);

                // A failed ".bind" upload returns before the ".pdns" file is attempted.
                result = SendFile(filePath, dnsManager, false);
                if (result.Contains("Error"))
                {
                    status = new StatusPDto();
                    status.IsSucceed = false;
                    status.StatusCode = ResponseStatus.Error;
                    status.StatusMessage = result;

                    return status;
                }


                fileName = Functions.ModifyTemplateFileName(dnsManager.DnsServerName + ".pdns", dnsManager.DnsZoneName);
                filePath = Path.Combine(Directory.GetCurrentDirectory(), "templates", "output", fileName);

                // Only this second upload's output reaches the final status checks, so a
                // successful Add needs the ".pdns" send to report "Successful".
                result = SendFile(filePath, dnsManager, false);
                if (result.Contains("Error"))
                {
                    status = new StatusPDto();
                    status.IsSucceed = false;
                    status.StatusCode = ResponseStatus.Error;
                    status.StatusMessage = result;

                    return status;
                }

            }
            else if (dnsManager.Action == "Remove")
            {
                // With an empty RecordName the branch is skipped entirely and no remote call is
                // made.
                if (!String.IsNullOrEmpty(dnsManager.RecordName))
                {
                    //read the current record and then modify it
                    DnsRecordPDto OldRecord = new DnsRecordPDto();
                    // DnsRecordExists chooses its lookup from dnsManager.RecordType, so the
                    // request's type must name a supported record kind for the match below to find
                    // anything.
                    DnsResultPDto existingRecord = DnsRecordExists(dnsManager);
                    foreach (DnsResourcePDto record in existingRecord.ResourceRecords)
                    {
                        // Matching uses exact, case-sensitive equality on RecordText only; the
                        // name, TTL and priority are not compared here.
                        if (record.RecordText == dnsManager.RecordText)
                        {
                            OldRecord.Records.Add(record);
                        }
                    }

                    if (OldRecord.Records.Count == 0)
                    {
                        //record doesnt exist to delete, just something simple that returns successful even though not true.
                        status = new StatusPDto();
                        status.IsSucceed = true;
                        status.StatusCode = ResponseStatus.Success;
                        status.StatusMessage = "Record doesn't exist"; ;

                        return status;
                    }

                    // Removal goes ahead only when exactly one record matches. For example, two A
                    // records that carry the same text stop the method here with an Error status.
                    if (OldRecord.Records.Count > 1)
                    {
                        status = new StatusPDto();
                        status.IsSucceed = false;
                        status.StatusCode = ResponseStatus.Error;
                        status.StatusMessage = "Multiple records found but expecting one!"; ;

                        return status;
                    }

                    // These fields are overwritten with the request's values, so RemoveDnsRecord
                    // receives both the found record in Records and the caller's name, type,
                    // priority and TTL.
                    OldRecord.RecordName = dnsManager.RecordName;
                    OldRecord.RecordText = dnsManager.RecordText;
                    OldRecord.RecordType = dnsManager.RecordType;
                    OldRecord.RecordPrio = dnsManager.RecordPrio;
                    OldRecord.TTL = dnsManager.TTL;

                    result = RemoveDnsRecord(dnsManager.DnsServerName, dnsManager.DnsZoneName, OldRecord);
                }
            }

            // The success word is the case-sensitive "Successful". The log below runs for every
            // path that reaches this point, whether it succeeded or not.
            status = new StatusPDto();
            //check for errors
            if (result.Contains("Error"))
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;
            }
            else if (result.Contains("Successful"))
            {
                status.IsSucceed = true;
                status.StatusCode = ResponseStatus.Success;
                status.StatusMessage = result;
            }
            else
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Undefined;
                status.StatusMessage = "Undefined in LinDnsServerendpoint.UpdateDnsZone while executing:  " + result;
            }

            DetailOfAction = "Update DNS Zone" + dnsManager.DnsZoneName + "Completed";
            LogRequest(DetailOfAction, "EndPoint: " + _serviceDetail.EndPoint, "Zone Name: " + dnsManager.DnsZoneName);

            return status;
        }
        public DnsServerPDto GetDnsZoneStructure(DnsServerPDto dnsManager)
        {
            return dnsManager;
        }
        public DnsResultPDto GetDnsZone(DnsServerPDto dnsManager)
        {
            return new DnsResultPDto();
        }
        /// <summary>
        /// Sends two files in order: first the rendered "named.conf.options" from the local output
        /// folder, then the caller's zone text as an in-memory stream. It returns early if either
        /// upload's output contains "Error".
        /// </summary>
        public StatusPDto CreateZoneFromText(DnsServerPDto dnsManager)
        {
            StatusPDto status = new StatusPDto();
            // Only ServerName and the directories are set, so no zone name or config types are
            // passed to the renderer.
            BuildConfigFilesRequestDto buildConfigFilesRequestDto = new BuildConfigFilesRequestDto() { ServerName = dnsManager.DnsServerName, TempalteDir = "templates", OutputDir = "output" };
            BuildConfigFilesResponseDto buildResponse = BashFileHelper.BuildConfigurationFiles(buildConfigFilesRequestDto);
            string resultOut = SendFile(Path.Combine(Directory.GetCurrentDirectory(), "templates", "output", "named.conf.options"), dnsManager, dnsManager.SyncingFile);
            if (resultOut.Contains("Error"))
            {
                status = new StatusPDto();
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = resultOut;

                return status;
            }

            // The text is encoded as ASCII, which turns characters outside ASCII into replacement
            // bytes. The stream is also stored on dnsManager, so the caller's object keeps a
            // reference to it.
            MemoryStream ms = new MemoryStream(ASCIIEncoding.ASCII.GetBytes(dnsManager.DnsZoneText));
            dnsManager.Stream = ms;
            // The stream goes to the remote "templates/input/" folder under
            // ConfigurationFile.FileName. A null ConfigurationFile throws before the upload
            // starts.
            string resultIn = SendFile(ms, dnsManager.DnsServerName, "templates/input/", dnsManager.DnsZoneText.Length, dnsManager.ConfigurationFile.FileName, dnsManager.SyncingFile);

            if (resultIn.Contains("Error"))
            {
                status = new StatusPDto();
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = resultIn;

                return status;
            }
            // StatusMessage is left unset on success, unlike the error paths, which copy the
            // upload output into it.
            status.IsSucceed = true;
            status.StatusCode = ResponseStatus.Success;
            return status;
        }
        /// <summary>
        /// Removes a zone by running a remote command built from a format constant, the script path
        /// and the zone name. Any output that lacks "Error" counts as success.
        /// </summary>
        public StatusPDto DeleteDnsZone(DnsServerPDto dnsManager)
        {
            // This guard runs before any remote call, so an empty or null zone name never reaches
            // the format string.
            if (String.IsNullOrEmpty(dnsManager.DnsZoneName))
            {
                StatusPDto result = new StatusPDto();
                result.IsSucceed = false;
                result.StatusCode = ResponseStatus.Error;
                result.StatusMessage = "DnsZoneName cannot be empty";

                return result;
            }

            string remotefile = string.Format(Constants.DNS_OPTION_ZONE_STRING, _scriptFileAndPath, dnsManager.DnsZoneName);

            // The returned text is tested only for the substring "Error"; an empty output counts
            // as a successful deletion.
            string stringResult = SendAndReceiveCustomScript(dnsManager.DnsServerName, remotefile, false);

            // The status starts as failed with Version "1", and each branch below overwrites the
            // success flag, result, code and message.
            StatusPDto status = new StatusPDto { Version = "1", IsSucceed = false, StatusResult = "" };

            // On failure the remote output goes into StatusResult and StatusMessage is left blank,
            // the reverse of the layout used by most other methods here.
            if (stringResult.Contains("Error"))
            {
                status.IsSucceed = false;
                status.StatusResult = stringResult;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = "";
                DetailOfAction = "Error in Deleting Zone";
                LogRequest(DetailOfAction, "Domain: " + dnsManager.DnsZoneName);

                return status;
            }

            DetailOfAction = "Zone Deleted";
            LogRequest(DetailOfAction, "Domain: " + dnsManager.DnsZoneName);

            status.IsSucceed = true;
            status.StatusResult = "Successful";
            status.StatusCode = ResponseStatus.Success;
            status.StatusMessage = "";

            return status;

        }
        public StatusPDto CreateMailEntries(DnsServerPDto dnsManager)
        {
            return new StatusPDto();
        }

        public StatusPDto DeleteMailEntries(DnsServerPDto dnsManager)
        {
            return new StatusPDto();
        }

        public StatusPDto UpdateDnsRecord(DnsServerPDto dnsManager)
        {
            return new StatusPDto();
        }

        public StatusPDto CreateDbEntries(DnsServerPDto dnsManager)
        {
            return new StatusPDto();
        }
        public StatusPDto DeleteDbEntries(DnsServerPDto dnsManager)
        {
            return new StatusPDto();
        }
        public StatusPDto ChangeIp(DnsServerPDto dnsManager)
        {
            return new StatusPDto();
        }
        public StatusPDto RestartServer(string dnsServerType)
        {
            return new StatusPDto();
        }
        public StatusPDto ReloadZone(DnsServerPDto dnsManager)
        {
            return new StatusPDto();
        }
        public DnsResultPDto DnsZoneExists(DnsServerPDto dnsManager)
        {
            return new DnsResultPDto();
        }
        /// <summary>
        /// Dispatches on the exact, case-sensitive RecordType string to a per-type lookup helper.
        /// The "ZoneType" pseudo-type instead classifies the zone as master or slave from the
        /// server's config text.
        /// </summary>
        public DnsResultPDto DnsRecordExists(DnsServerPDto dnsManager)
        {
            DnsResultPDto result = new DnsResultPDto();

            // A type without a case, including lowercase spellings such as "a", falls to the
            // default branch and yields "N/A".
            switch (dnsManager.RecordType)
            {
                case "A":
                    result = ExistsARecordHelper(dnsManager);
                    break;
                case "AAAA":
                    result = ExistsAaaaRecordHelper(dnsManager);
                    break;
                case "CNAME":
                    result = ExistsCnameRecordHelper(dnsManager);
                    break;
                case "MX":
                    result = ExistsMxRecordHelper(dnsManager);
                    break;
                case "NS":
                    result = ExistsNsRecordHelper(dnsManager);
                    break;
                case "TXT":
                    result = ExistsTxtRecordHelper(dnsManager);
                    break;
                case "SOA":
                    result = ExistsSoaRecordHelper(dnsManager);
                    break;
                case "SRV":
                    result = ExistsSrvRecordHelper(dnsManager);
                    break;
                // Both reverse types use the same PTR helper, so the address family makes no
                // difference to the lookup.
                case "REV_A":
                    result = ExistsPtrRecordHelper(dnsManager);
                    break;
                case "REV_AAAA":
                    result = ExistsPtrRecordHelper(dnsManager);
                    break;
                case "ZoneType":
                    result = new DnsResultPDto();

                    // Reads the zone's config from the server through a command built from
                    // Constants.BIND_NAMED_CONF_ZONE_STRING and decodes the returned bytes as
                    // UTF-8.
                    byte[] zoneArray = SendAndReceiveFile(dnsManager.DnsServerName, string.Format(Constants.BIND_NAMED_CONF_ZONE_STRING, dnsManager.DnsZoneName));
                    string zoneText = Encoding.UTF8.GetString(zoneArray, 0, zoneArray.Length);

                    // The match is literal, including the spacing and quotes, so a config written
                    // as zone "x" {type master without the space after the brace is reported as
                    // "N/A".
                    if (zoneText.Contains("zone \"" + dnsManager.DnsZoneName + "\" { type master"))
                    {
                        result.ResultText = "Master";
                    }
                    else if (zoneText.Contains("zone \"" + dnsManager.DnsZoneName + "\" { type slave"))
                    {
                        result.ResultText = "Slave";
                    }
                    else
                    {
                        result.ResultText = "N/A";
                    }
                    break;
                case "BRARENEX":
                    result.ResultText = "BRARENEX support";
                    break;
                // Unknown types return the empty result created at the top with only ResultText
                // set.
                default:
                    result.ResultText = "N/A";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Adds or removes one record by formatting a command from the zone, name, TTL, type,
        /// priority and text. Add and Remove use different success rules and log different details.
        /// </summary>
        public StatusPDto CreateGeneralRecord(DnsServerPDto dnsManager)
        {
            StatusPDto status = new StatusPDto() { Version = "1", IsSucceed = false, StatusResult = "" };
            string result = "";

            //create record
            if (dnsManager.Action == "Add")
            {
                // The argument order (zone, name, TTL, type, priority, text) must match the
                // placeholders in Constants.DNS_OPTION_RECORD_CREATE_STRING.
                string remotefile = string.Format(Constants.DNS_OPTION_RECORD_CREATE_STRING, dnsManager.DnsZoneName, dnsManager.RecordName, dnsManager.TTL, dnsManager.RecordType, dnsManager.RecordPrio, dnsManager.RecordText);
                byte[] stringResult = SendAndReceiveFile(dnsManager.DnsServerName, remotefile);

                // Add decodes the raw reply bytes as UTF-8, while Remove below receives its reply
                // as a string from SendAndReceiveCustomScript.
                result = Encoding.UTF8.GetString(stringResult.ToArray(), 0, stringResult.ToArray().Length);

            }
            else if (dnsManager.Action == "Remove")
            {

                // Remove sends the same fields in the same order through the remove format
                // constant and returns from inside this branch with its own status.
                string remotefile = string.Format(Constants.DNS_OPTION_RECORD_REMOVE_STRING, dnsManager.DnsZoneName, dnsManager.RecordName, dnsManager.TTL, dnsManager.RecordType, dnsManager.RecordPrio, dnsManager.RecordText);
                result = SendAndReceiveCustomScript(dnsManager.DnsServerName, remotefile, false);
                status = new StatusPDto();
                if (result.Contains("Error"))
                {
                    status.IsSucceed = false;
                    status.StatusCode = ResponseStatus.Error;
                    status.StatusMessage = result;
                }
                else if (!String.IsNullOrEmpty(result))
                {
                    status.IsSucceed = true;
                    status.StatusCode = ResponseStatus.Success;
                    status.StatusMessage = result;
                }
                else
                {
                    status.IsSucceed = false;
                    status.StatusCode = ResponseStatus.Undefined;
                    status.StatusMessage = "Undefined in LinDnsServerendpoint.CreateGeneralRecord while executing:  " + result;
                }

                DetailOfAction = "Record Deleted";
                LogRequest(DetailOfAction, "Record: " + dnsManager.RecordName + " for Zone: " + dnsManager.DnsZoneName);
                return status;
            }

            // When Action is neither "Add" nor "Remove", result is still "", so this part yields
            // Undefined and still logs "Record Created".
            status = new StatusPDto();
            //check for errors
            if (result.Contains("Error"))
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;
            }
            else if (result.ToLower().Contains("created"))
            {
                status.IsSucceed = true;
                status.StatusCode = ResponseStatus.Success;
                status.StatusMessage = result;
            }
            else
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Undefined;
                status.StatusMessage = "Undefined in LinDnsServerendpoint.CreateGeneralRecord while executing:  " + result;
            }

            DetailOfAction = "Record Created";
            LogRequest(DetailOfAction, "Record: " + dnsManager.RecordName + " for Zone: " + dnsManager.DnsZoneName);
            return status;
        }

        /// <summary>
        /// Follows the same save, render, upload and register sequence as CreateDnsZone, but saves
        /// only the pdns form of the zone file and registers it with the four-argument
        /// CreateNewZone overload.
        /// </summary>
        public StatusPDto CreateSecondaryZone(DnsServerPDto dnsManager)
        {
            StatusPDto status;

            //save the zone file
            status = SaveZoneFile(dnsManager, ConfigTypes.pdns);
            if (!status.IsSucceed)
                return status;


            // Builds the same rendering request, with the same config types and directories, that
            // CreateDnsZone uses.
            BuildConfigFilesRequestDto buildConfigFilesRequestDto = new BuildConfigFilesRequestDto()
            {
                ServerName = dnsManager.DnsServerName,
                ConfigTypes = new List<string>() { "bind", "pdns" },
                ZoneName = dnsManager.DnsZoneName,
                TempalteDir = "templates",
                OutputDir = "output"
            };
            buildConfigFilesRequestDto.Setting = "TemplateVariable.\"records\" on 30s IN NS ns.nameserver.example, plan.zone-one.example on 30s IN NS ns.nameserver.example, plan2.zone-one.example on 30s IN NS ns.nameserver.example, plan3.zone-one.example on 30s IN NS ns.nameserver.example, viptest.zone-one.example on 30s IN NS ns.nameserver.example, www.zone-one.example on 30s IN NS ns.nameserver.example, site.zone-one.example on 30s IN NS ns.nameserver.example, test1000.zone-one.example on 30s IN NS ns.nameserver.example, test1001.zone-one.example on 30s IN NS ns.nameserver.example, test1002.zone-one.example on 30s IN NS ns.nameserver.example, test1003.zone-one.example on 30s IN NS ns.nameserver.example, test1005.zone-one.example on 30s IN NS ns.nameserver.example, test1006.zone-one.example on 30s IN NS ns.nameserver.example, test1007.zone-one.example on 30s IN NS ns.nameserver.example, test1008.zone-one.example on 30s IN NS ns.nameserver.example, test1009.zone-one.example on 30s IN NS ns.nameserver.example, test1010.zone-one.example on 30s IN NS ns.nameserver.example, test1011.zone-one.example on 30s IN NS ns.nameserver.example, test1012.zone-one.example on 30s IN NS ns.nameserver.example, test1013.zone-one.example on 30s IN NS ns.nameserver.example\"";
            buildConfigFilesRequestDto.Setting = "TemplateVariable.\"zone_notify\" on pdns, server notify test;";
            buildConfigFilesRequestDto.Setting = "TemplateVariable.\"forwarders\" on bind, 8.8.8.8; \n\t\t8.8.4.4;";


            BuildConfigFilesResponseDto buildResponse = BashFileHelper.BuildConfigurationFiles(buildConfigFilesRequestDto);


            string result = SendFile(buildResponse.FilePath, dnsManager, false);
            if (result.Contains("Error"))
            {
                status = new StatusPDto();
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;

                return status;
            }



            DetailOfAction = "Slave-Sub Zone" + dnsManager.DnsZoneName + "Created";
            LogRequest(DetailOfAction, "EndPoint: " + _serviceDetail.EndPoint, "File Name: " + buildResponse.FilePath);

            // Uses the same backslash prefix rewrite as CreateDnsZone, so "templates\output\f"
            // becomes "/var/scripts/f".
            buildResponse.FilePath = Path.Combine(@"/var/scripts/", buildResponse.FilePath.Replace(@"templates\output\", ""));


            // Passes DnsSterZone as well as the zone name; the same value is later given to
            // CreateReverseZoneOnSlave.
            result = CreateNewZone(dnsManager.DnsServerName, dnsManager.DnsZoneName, dnsManager.DnsSterZone, buildResponse.FilePath);

            if (result.Contains("Error"))
            {

                status = new StatusPDto();
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;
                DetailOfAction = "Error In Create Slave Zone";
                LogRequest(DetailOfAction, "EndPoint: " + _serviceDetail.EndPoint, "NewString: " + buildResponse.FilePath);

                return status;
            }

            status = new StatusPDto();
            //check for errors
            if (result.Contains("Error"))
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = result;
            }
            else if (result.ToLower().Contains("successful"))
            {
                status.IsSucceed = true;
                status.StatusCode = ResponseStatus.Success;
                status.StatusMessage = result;
            }
            else
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Undefined;
                status.StatusMessage = "Undefined in LinDnsServerendpoint.CreateSecondaryZone while executing:  " + result;
            }

            //add to slave
            if (dnsManager.SyncingFile)
            {
                // The slave steps run only when SyncingFile is set and target DnsMasterServerName.
                // Their return values are not read, so the returned status reflects only the
                // CreateNewZone output.
                CreateForwardZoneOnSlave(dnsManager.DnsMasterServerName, dnsManager.DnsZoneName);
                CreateReverseZoneOnSlave(dnsManager.DnsMasterServerName, dnsManager.DnsSterZone);
            }


            return status;
        }
        public StatusPDto DeleteSecondaryZone(DnsServerPDto dnsManager)
        {
            return new StatusPDto() { Version = "1", IsSucceed = true, StatusResult = "", StatusCode = ResponseStatus.Success, StatusMessage = "" };
        }
        public DnsServerSettingsPDto GetDnsServerInfo()
        {
            return new DnsServerSettingsPDto(); ;
        }

        public StatusPDto SaveDnsServerSettings(DnsServerSettingsPDto dnsServerSettings)
        {
            return new StatusPDto();
        }

        public void Dispose() { }
    }
}
