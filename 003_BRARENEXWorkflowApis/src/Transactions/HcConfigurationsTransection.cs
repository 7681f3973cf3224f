using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Dynamic;
using BRARENEX.Patterns.CoreLogic;

using BRARENEX.DAL;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Extensions.Mappings;
using BRARENEX.DAL.Enums;
using BRARENEX.DAL.Core;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;

using BRARENEX.Workflow.Apis.Consent;
using BRARENEX.Workflow.Apis.Consent.Dtos;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Models.Host;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.BackEndFunctions;
using BRARENEX.Workflow.Apis.BackEndFunctions.Dtos;
using BRARENEX.Workflow.Apis.ComSockets;
using BRARENEX.Workflow.Apis.FunctionLibraries;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class HcConfigurationsTransection : TransactionBase, IHcConfigurationsTransaction
    {
        /// <summary>
        /// Returns the caller's stored display items, or GetDefaultValue(section) when no row
        /// matches or its JSON has no customOptions. With a null section the filter is by userId
        /// alone, so the first row for the user of any section is used.
        /// </summary>
        public ConfigurationItemsDto GetDisplaySettings(int userId, string section = null)
        {
            // Every method here opens its own scope at ReadUncommitted, so reads can see rows
            // written by transactions that have not yet committed.
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();
                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", userId);
                if (section != null)
                    whereConditions.Add("section", section);

                // Only the first match is used. If several rows fit the filter, the one picked
                // depends on the repository's ordering.
                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (setting != null)
                {
                    // The stored JSON is parsed once for this check and again when the DTO is
                    // built. A configValue that is not valid JSON fails here rather than falling
                    // back to defaults.
                    if (CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions != null)
                    {
                        ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                        {
                            configurationId = setting.configId,
                            configurationName = setting.configName,
                            section = setting.section,
                            itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                        };
                        return responseDTO;
                    }
                    else
                    {
                        // A row that exists but has null customOptions is treated the same as a
                        // missing row.
                        return GetDefaultValue(section);
                    }

                }
                else
                {
                    return GetDefaultValue(section);
                }
            }
        }
        /// <summary>
        /// Overwrites the matched row's JSON with the whole input and pushes customOptions through
        /// UpdateSettings, then commits both in one Save.
        /// </summary>
        public ConfigurationItemsDto UpdateDisplaySettings(ConfigurationItemsInputDto settings, string section = null)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", settings.userId);
                if (section != null)
                    whereConditions.Add("section", section);

                // There is no null branch here, unlike SaveUsageSettings. When no row matches, the
                // next line throws a NullReferenceException.
                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                // The full input DTO is serialized, including userId and loggedInUserId, not only
                // customOptions.
                setting.configValue = settings.ToJson();
                setting.lastUpdatedByUserId = settings.loggedInUserId;

                // settings.customOptions must be non-null here, or ToArray throws before anything
                // is saved.
                _fileLocationConfigurationsRepository.UpdateSettings(settings.userId, settings.loggedInUserId, settings.customOptions.ToArray());
                unitOfWork.Save();


                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    configurationId = setting.configId,
                    configurationName = setting.configName,
                    section = setting.section,
                    itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                };
                return responseDTO;
            }
        }
        /// <summary>
        /// Same lookup and fallback rules as GetDisplaySettings, applied to usage settings.
        /// </summary>
        public ConfigurationItemsDto GetUsageSettings(int userId, string section = null)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", userId);
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).

                    FirstOrDefault();


                if (setting != null)
                {
                    if (CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions != null)
                    {
                        ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                        {
                            configurationId = setting.configId,
                            configurationName = setting.configName,
                            section = setting.section,
                            itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                        };
                        return responseDTO;
                    }
                    else
                    {
                        return GetDefaultValue(section);
                    }

                }
                else
                {
                    return GetDefaultValue(section);
                }
            }
        }
        /// <summary>
        /// When no row matches, nothing is written. The input's options are echoed back with no
        /// configurationId, so a caller cannot tell from the shape alone that the save did not
        /// persist.
        /// </summary>
        public ConfigurationItemsDto SaveUsageSettings(ConfigurationItemsInputDto settings, string section = null)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", settings.userId);
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).

                    FirstOrDefault();


                if (setting != null)
                {
                    setting.configValue = settings.ToJson();
                    setting.lastUpdatedByUserId = settings.loggedInUserId;

                    // This dereferences customOptions without a null check, while the no-row path
                    // below tolerates null with ?.
                    _fileLocationConfigurationsRepository.UpdateSettings(settings.userId, settings.loggedInUserId, settings.customOptions.ToArray());

                    unitOfWork.Save();

                    ConfigurationItemsDto responseDTOUpdated = new ConfigurationItemsDto
                    {
                        configurationId = setting.configId,
                        configurationName = setting.configName,
                        section = setting.section,
                        itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                    };
                    return responseDTOUpdated;
                }

                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    section = section,
                    itemsDto = settings.customOptions?.ToList()
                };
                return responseDTO;

            }
        }
        /// <summary>
        /// Same lookup and fallback rules as GetDisplaySettings, applied to general settings.
        /// </summary>
        public ConfigurationItemsDto GetGeneralSettings(int userId, string section = null)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", userId);
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).

                    FirstOrDefault();


                if (setting != null)
                {

                    if (CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions != null)
                    {
                        ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                        {
                            configurationId = setting.configId,
                            configurationName = setting.configName,
                            section = setting.section,
                            itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                        };
                        return responseDTO;
                    }
                    else
                    {
                        return GetDefaultValue(section);
                    }

                }
                else
                {
                    return GetDefaultValue(section);
                }
            }
        }
        /// <summary>
        /// Like SaveUsageSettings, but it uses UpdateGeneralConfigs and can also update common
        /// configs in the same unit of work.
        /// </summary>
        public ConfigurationItemsDto SaveGeneralSettings(ConfigurationItemsInputDto settings, string section = null)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", settings.userId);
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).

                    FirstOrDefault();


                if (setting != null)
                {
                    setting.configValue = settings.ToJson();
                    setting.lastUpdatedByUserId = settings.loggedInUserId;

                    _fileLocationConfigurationsRepository.UpdateGeneralConfigs(settings.userId, settings.loggedInUserId, settings.customOptions.ToArray());

                    // commonOptions is optional. When it is null, only the user-specific general
                    // configs are touched.
                    if (settings.commonOptions != null)
                    {
                        // Common configs are keyed by loggedInUserId only, not by settings.userId,
                        // so they are not scoped to the target user.
                        _fileLocationConfigurationsRepository.UpdateCommonConfigs(settings.loggedInUserId, settings.commonOptions.ToArray());
                    }
                    unitOfWork.Save();

                    ConfigurationItemsDto responseDTOUpdated = new ConfigurationItemsDto
                    {
                        configurationId = setting.configId,
                        configurationName = setting.configName,
                        section = setting.section,
                        itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                    };
                    return responseDTOUpdated;
                }

                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    section = section,
                    itemsDto = settings.customOptions?.ToList()
                };
                return responseDTO;

            }
        }

        /// <summary>
        /// A single system-wide record found by configName and not by user. When it is missing or
        /// empty, an empty item list is returned rather than GetDefaultValue.
        /// </summary>
        public ConfigurationItemsDto GetVMWebConsoleSettings()
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var whereConditions = new Dictionary<string, object>();
                whereConditions.Add("configName", ConfigurationSections.VMWebConsole);

                var repo = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();
                var setting = repo.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (setting != null && CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions != null)
                {
                    return new ConfigurationItemsDto
                    {
                        configurationId = setting.configId,
                        configurationName = setting.configName,
                        section = ConfigurationSections.VMWebConsole,
                        itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                    };
                }

                return new ConfigurationItemsDto
                {
                    configurationName = ConfigurationSections.VMWebConsole,
                    section = ConfigurationSections.VMWebConsole,
                    itemsDto = new List<ConfigurationItemOptionDto>()
                };
            }
        }
        /// <summary>
        /// Upserts the single VM web console record: it updates it if found, otherwise inserts one.
        /// </summary>
        public ConfigurationItemsDto SaveVMWebConsoleSettings(ConfigurationItemsInputDto settings)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var whereConditions = new Dictionary<string, object>();
                whereConditions.Add("configName", ConfigurationSections.VMWebConsole);


                var repo = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();
                var setting = repo.FindBy<configurations>(whereConditions).

                    FirstOrDefault();
                if (setting != null)
                {
                    setting.configValue = settings.ToJson();
                    setting.lastUpdatedByUserId = settings.loggedInUserId;

                    unitOfWork.Save();
                }
                else
                {

                    // The new row gets no userId or section, which keeps it reachable only through
                    // the configName lookup above.
                    configurations systemConfiguration = new configurations
                    {
                        configName = ConfigurationSections.VMWebConsole,
                        configValue = settings.ToJson(),
                        createdDate = DateTime.UtcNow,
                        createdByUserId = settings.loggedInUserId,
                        isArchived = false,
                        isDeleted = false,
                        lastUpdatedByUserId = settings.loggedInUserId
                    };
                    unitOfWork.Repository<configurations>().Insert(systemConfiguration);
                    unitOfWork.Save();
                    // Reassigning setting lets the shared response code below read configValue
                    // from either branch.
                    setting = systemConfiguration;

                }


                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    configurationName = ConfigurationSections.VMWebConsole,
                    section = ConfigurationSections.VMWebConsole,
                    itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                };
                return responseDTO;

            }
        }
        /// <summary>
        /// Returns the stored permission list, or an empty DTO when no HostPanelAccessPermission
        /// record exists.
        /// </summary>
        public HostPanelAccessListDto GetHostPanelAccess()
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("configName", "HostPanelAccessPermission");

                var hostPanelAccessPermission = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if(hostPanelAccessPermission != null)
                {
                    return hostPanelAccessPermission.configValue.FromJson<HostPanelAccessListDto>();
                }

            }
            return new HostPanelAccessListDto();
        }

        /// <summary>
        /// Replaces the stored list with the input wholesale, then applies the grant through the
        /// repository. With no record present, nothing is created and the method still reports
        /// success with status 200.
        /// </summary>
        public StatusDto PermitHostPanelAccess(HostPanelAccessListDto input)
        {
            StatusDto statusDto = new StatusDto();
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("configName", "HostPanelAccessPermission");

                var hostPanelAccessPermission = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (hostPanelAccessPermission != null)
                {
                    hostPanelAccessPermission.configValue = input.ToJson();
                    hostPanelAccessPermission.lastUpdatedByUserId = input.loggedInUserId;
                    // The JSON overwrite and the repository update are committed together by the
                    // single Save below.
                    _fileLocationConfigurationsRepository.UpdateHostPanelAccessSettings(input.loggedInUserId, input.userIdcollection);

                    unitOfWork.Save();

                    statusDto.statusCode = 200;
                    statusDto.message = "Permitted user(s) from accessing Host Panel";
                    statusDto.status = "success";
                }
                else
                {
                    statusDto.statusCode = 200;
                    statusDto.message = "No results found";
                    statusDto.status = "success";
                }
                return statusDto;
            }

        }

        /// <summary>
        /// Mirrors PermitHostPanelAccess but calls the revert update. The stored JSON is still
        /// replaced by the input, so the saved list becomes whatever the caller sent.
        /// </summary>
        public StatusDto PermitHostPanelAccessRevert(HostPanelAccessListDto input)
        {
            StatusDto statusDto = new StatusDto();
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("configName", "HostPanelAccessPermission");

                var hostPanelAccessPermission = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (hostPanelAccessPermission != null)
                {
                    hostPanelAccessPermission.configValue = input.ToJson();
                    hostPanelAccessPermission.lastUpdatedByUserId = input.loggedInUserId;
                    _fileLocationConfigurationsRepository.UpdateHostPanelAccessSettingsRevert(input.loggedInUserId, input.userIdcollection);

                    unitOfWork.Save();

                    statusDto.statusCode = 200;
                    statusDto.message = "Deleted the user(s) from permission list";
                    statusDto.status = "success";
                }
                else
                {
                    statusDto.statusCode = 200;
                    statusDto.message = "No results found";
                    statusDto.status = "success";
                }
                return statusDto;
            }

        }
        /// <summary>
        /// Reverts access for the given users and then deletes the whole permission record by
        /// configId, not only those users' entries.
        /// </summary>
        public StatusDto DeleteHostPanelAccessPermission(HostPanelAccessDeleteDto input)
        {
            StatusDto statusDto = new StatusDto();
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("configName", "HostPanelAccessPermission");

                var hostPanelAccessPermission = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (hostPanelAccessPermission != null)
                {
                    // These assignments target a row that is deleted a few lines below, so their
                    // values do not outlive this call.
                    hostPanelAccessPermission.configValue = input.ToJson();
                    hostPanelAccessPermission.lastUpdatedByUserId = input.loggedInUserId;

                    _fileLocationConfigurationsRepository.RevertHostPanelAccessSettings(input.loggedInUserId, input.userIdcollection);

                    var whereCondition = new Dictionary<string, object>();
                    whereCondition.Add("configId", hostPanelAccessPermission.configId);
                    var deleted = _fileLocationConfigurationsRepository.DeleteWhere<configurations>(whereCondition);

                    // Save is called only when the delete succeeds. On failure the revert update
                    // is left unsaved and a 404 is returned.
                    if (deleted)
                    {
                        unitOfWork.Save();

                        statusDto.statusCode = 200;
                        statusDto.message = "Deleted the user from permitted list";
                        statusDto.status = "success";
                    }
                    else
                    {
                        statusDto.statusCode = 404;
                        statusDto.message = "something went wrong";
                        statusDto.status = "failed";
                    }

                }
                else
                {
                    statusDto.statusCode = 200;
                    statusDto.message = "No results found";
                    statusDto.status = "success";
                }
                return statusDto;
            }
        }
        /// <summary>
        /// A null configName leaves the filter empty, which asks Filter for all configuration rows.
        /// </summary>
        public AuthSettingsDto GetAuthSettingTypes(AuthSettingDto authSettingsDto)
        {
            var whereConditions = new Dictionary<string, object>();
            if (authSettingsDto.configName != null)
            {
                whereConditions.Add("configName", authSettingsDto.configName);
            }
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                // The created repository is discarded. Filter runs through the generic
                // configurations repository.
                _ = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                return unitOfWork.Repository<configurations>().Filter<AuthSettingDto>(whereConditions);
            }
        }
        
        /// <summary>
        /// This api is to Save Authentication Settings
        /// </summary>
        public ConfigurationItemsDto SaveAuthSettings(ConfigurationItemsInputDto settings, string authType)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var whereConditions = new Dictionary<string, object>();
                whereConditions.Add("configName", authType);


                var repo = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();
                var setting = repo.FindBy<configurations>(whereConditions).

                    FirstOrDefault();
                if (setting != null)
                {
                    setting.configValue = settings.ToJson();
                    setting.lastUpdatedByUserId = settings.loggedInUserId;

                    // The repository update runs before Save in both branches, so both writes land
                    // in the same commit.
                    _ = repo.UpdateAuthenticationConfigurationSettings(authType, settings.loggedInUserId, settings.customOptions);
                    unitOfWork.Save();
                }
                else
                {

                    configurations systemConfiguration = new configurations
                    {
                        configName = authType,
                        configValue = settings.ToJson(),
                        createdDate = DateTime.UtcNow,
                        createdByUserId = settings.loggedInUserId,
                        isArchived = false,
                        isDeleted = false,
                        lastUpdatedByUserId = settings.loggedInUserId
                    };
                    // In the insert branch the repository update is issued before the new row is
                    // added, so it cannot see that row through the repository.
                    _ = repo.UpdateAuthenticationConfigurationSettings(authType, settings.loggedInUserId, settings.customOptions);
                    unitOfWork.Repository<configurations>().Insert(systemConfiguration);
                    unitOfWork.Save();
                    setting = systemConfiguration;

                }


                return new ConfigurationItemsDto
                {
                    configurationName = authType,
                    section = authType,
                    itemsDto = CloneableHelpers.FromJson<ConfigurationItemsInputDto>((string)setting.configValue).customOptions.ToList()
                };

            }
        }
    }
}
