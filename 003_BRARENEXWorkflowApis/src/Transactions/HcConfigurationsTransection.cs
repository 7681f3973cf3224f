/*
 * Reads and writes panel settings kept as JSON in configurations rows, each parsed as a
 * ConfigurationItemsInputDto. The per-user sections look up a row by userId and an optional
 * section. When a read finds no row, or a row with no items, it falls back to GetDefaultValue,
 * which takes the same section from a non-deleted host account (RoleId 1). A save either rewrites
 * the found row and makes a repository update before one Save, or creates the account's own row
 * through InsertSettings. VM web console, host panel access and authentication settings are single
 * rows found by configName alone. Each public method opens its own ReadUncommitted UnitOfWorkScope
 * and commits its changes with unitOfWork.Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Dynamic;

using BRARENEX.DAL;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;

using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Helper.Enums;
using BRARENEX.Workflow.Apis.Models.Notification;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class HcConfigurationsTransection : TransactionBase, IHcConfigurationsTransaction
    {
        /// <summary>
        /// Looks up the user's row, narrowed to the section when one is given, and returns its
        /// stored items with the row's id, name and section. When there is no row, or its JSON
        /// holds no ConfigurationItems, the host's values for the same section are returned
        /// instead.
        /// </summary>
        public ConfigurationItemsDto GetDisplaySettings(int userId, string section = null)
        {
            // The scope is disposed at the end of the block, and that includes each early return
            // inside it.
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();
                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", userId);
                // With section null only userId is matched, so FirstOrDefault takes whichever of
                // the user's rows comes first, whatever its section.
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (setting != null)
                {
                    // configValue is parsed here and again below for the items, and a row whose
                    // JSON lacks ConfigurationItems counts as unset. Example:
                    // GetDisplaySettings(7, "display") with a row {userId 7, section "display"}
                    // whose JSON has no items returns GetDefaultValue("display"), that is the
                    // host's display items, with no ConfigurationId.
                    if (CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems != null)
                    {
                        ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                        {
                            ConfigurationId = setting.configId,
                            ConfigurationName = setting.configName,
                            Section = setting.section,
                            ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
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
                    // With no row for this user and section, the response is built from the host's
                    // row of the section, and the section name is also used as ConfigurationName.
                    return GetDefaultValue(section);
                }
            }
        }
        /// <summary>
        /// Writes settings to the row matched by settings.UserId and the section, recording
        /// LoggedInUserId as the editor. The returned items are the input's own items, not a fresh
        /// read of the database.
        /// </summary>
        public ConfigurationItemsDto UpdateDisplaySettings(ConfigurationItemsInputDto settings, string section = null)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", settings.UserId);
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (setting == null)
                {
                    // the account has no settings of this section yet (it reads the host's): they become its own
                    InsertSettings(unitOfWork, settings, section);
                    // InsertSettings has already saved, so the response just echoes the input's
                    // items and carries no ConfigurationId.
                    return new ConfigurationItemsDto { Section = section, ConfigurationItems = ConfigurationItemsDto.Items(settings.ConfigurationItems) };
                }

                // The whole input DTO is serialized, so the row's JSON is replaced rather than
                // merged with its previous items.
                setting.configValue = settings.ToJson();
                setting.lastUpdatedByUserId = settings.LoggedInUserId;

                // Besides the row's JSON, the individual items are handed to the repository for
                // the same user. A null ConfigurationItems makes ToArray throw here, before Save
                // runs.
                _fileLocationConfigurationsRepository.UpdateSettings(settings.UserId, settings.LoggedInUserId, settings.ConfigurationItems.ToArray());
                // The edited entity is committed by this Save, after the repository update has
                // been issued.
                unitOfWork.Save();


                // The items come from parsing the configValue just written, so they are the
                // input's items after a JSON round trip, labelled with the existing row's id, name
                // and section.
                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    ConfigurationId = setting.configId,
                    ConfigurationName = setting.configName,
                    Section = setting.section,
                    ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
                };
                return responseDTO;
            }
        }
        /// <summary>
        /// Same lookup and host fallback as GetDisplaySettings, applied to whatever section the
        /// caller passes.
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
                    if (CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems != null)
                    {
                        ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                        {
                            ConfigurationId = setting.configId,
                            ConfigurationName = setting.configName,
                            Section = setting.section,
                            ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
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
        /// When no row matches, the settings are stored as a new row of the account's. The input's options are
        /// echoed back with no configurationId.
        /// </summary>
        public ConfigurationItemsDto SaveUsageSettings(ConfigurationItemsInputDto settings, string section = null)
        {
            // Follows the same flow as UpdateDisplaySettings with the update branch first.
            // Repository UpdateSettings is called only when a row already existed.
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", settings.UserId);
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).

                    FirstOrDefault();


                // An existing row is overwritten with the entire serialized input, not merged with
                // its previous value.
                if (setting != null)
                {
                    setting.configValue = settings.ToJson();
                    setting.lastUpdatedByUserId = settings.LoggedInUserId;

                    _fileLocationConfigurationsRepository.UpdateSettings(settings.UserId, settings.LoggedInUserId, settings.ConfigurationItems.ToArray());

                    unitOfWork.Save();

                    // Items are re-parsed from the JSON just stored, so the response mirrors the
                    // input together with the row's id, name and section.
                    ConfigurationItemsDto responseDTOUpdated = new ConfigurationItemsDto
                    {
                        ConfigurationId = setting.configId,
                        ConfigurationName = setting.configName,
                        Section = setting.section,
                        ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
                    };
                    return responseDTOUpdated;
                }

                // the account has no settings of this section yet (a reseller reads the host's): they become its own
                InsertSettings(unitOfWork, settings, section);

                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    Section = section,
                    ConfigurationItems = ConfigurationItemsDto.Items(settings.ConfigurationItems)
                };
                return responseDTO;

            }
        }
        /// <summary>
        /// Same read path as GetDisplaySettings. The response carries only the ConfigurationItems
        /// found in the stored JSON.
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

                    if (CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems != null)
                    {
                        ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                        {
                            ConfigurationId = setting.configId,
                            ConfigurationName = setting.configName,
                            Section = setting.section,
                            ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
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
        /// Works like SaveUsageSettings, but the update branch calls UpdateGeneralConfigs and, when
        /// the input has CommonOptions, UpdateCommonConfigs, all before a single Save. The insert
        /// branch only stores the row.
        /// </summary>
        public ConfigurationItemsDto SaveGeneralSettings(ConfigurationItemsInputDto settings, string section = null)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("userId", settings.UserId);
                if (section != null)
                    whereConditions.Add("section", section);

                var setting = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).

                    FirstOrDefault();


                if (setting != null)
                {
                    setting.configValue = settings.ToJson();
                    setting.lastUpdatedByUserId = settings.LoggedInUserId;

                    // Uses the general-configs repository update instead of UpdateSettings, for
                    // the same target user and editor.
                    _fileLocationConfigurationsRepository.UpdateGeneralConfigs(settings.UserId, settings.LoggedInUserId, settings.ConfigurationItems.ToArray());

                    if (settings.CommonOptions != null)
                    {
                        // Common configs are keyed by loggedInUserId only, not by settings.UserId,
                        // so they are not scoped to the target user.
                        _fileLocationConfigurationsRepository.UpdateCommonConfigs(settings.LoggedInUserId, settings.CommonOptions.ToArray());
                    }
                    // Save runs whether or not CommonOptions were present.
                    unitOfWork.Save();

                    ConfigurationItemsDto responseDTOUpdated = new ConfigurationItemsDto
                    {
                        ConfigurationId = setting.configId,
                        ConfigurationName = setting.configName,
                        Section = setting.section,
                        ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
                    };
                    return responseDTOUpdated;
                }

                // the account has no settings of this section yet (a reseller reads the host's): they become its own
                InsertSettings(unitOfWork, settings, section);

                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    Section = section,
                    ConfigurationItems = ConfigurationItemsDto.Items(settings.ConfigurationItems)
                };
                return responseDTO;

            }
        }

        /// <summary>
        /// Reads the single VM web console row, found by configName alone with no user filter.
        /// </summary>
        public ConfigurationItemsDto GetVMWebConsoleSettings()
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var whereConditions = new Dictionary<string, object>();
                whereConditions.Add("configName", ConfigurationSectionsEnum.VmWebSetting);

                var repo = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();
                var setting = repo.FindBy<configurations>(whereConditions).FirstOrDefault();

                // A missing row and a row without items both yield an empty list rather than null,
                // and in that case no ConfigurationId is set.
                if (setting != null && CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems != null)
                {
                    return new ConfigurationItemsDto
                    {
                        ConfigurationId = setting.configId,
                        ConfigurationName = setting.configName,
                        Section = ConfigurationSectionsEnum.VmWebSetting,
                        ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
                    };
                }

                return new ConfigurationItemsDto
                {
                    ConfigurationName = ConfigurationSectionsEnum.VmWebSetting,
                    Section = ConfigurationSectionsEnum.VmWebSetting,
                    ConfigurationItems = new List<ConfigurationItemDto>()
                };
            }
        }
        /// <summary>
        /// Upserts the panel-wide VM web console row. No item-level repository update is made; only
        /// the row's JSON changes.
        /// </summary>
        public ConfigurationItemsDto SaveVMWebConsoleSettings(ConfigurationItemsInputDto settings)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var whereConditions = new Dictionary<string, object>();
                whereConditions.Add("configName", ConfigurationSectionsEnum.VmWebSetting);


                var repo = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();
                var setting = repo.FindBy<configurations>(whereConditions).

                    FirstOrDefault();
                if (setting != null)
                {
                    setting.configValue = settings.ToJson();
                    setting.lastUpdatedByUserId = settings.LoggedInUserId;

                    unitOfWork.Save();
                }
                else
                {

                    // A new row gets only configName, with section and userId left unset, so it
                    // can be found again only through configName.
                    configurations systemConfiguration = new configurations
                    {
                        configName = ConfigurationSectionsEnum.VmWebSetting,
                        configValue = settings.ToJson(),
                        createdDate = DateTime.UtcNow,
                        createdByUserId = settings.LoggedInUserId,
                        isArchived = false,
                        isDeleted = false,
                        lastUpdatedByUserId = settings.LoggedInUserId
                    };
                    unitOfWork.Repository<configurations>().Insert(systemConfiguration);
                    unitOfWork.Save();
                    // Pointing setting at the inserted entity lets the response below be built the
                    // same way for both branches.
                    setting = systemConfiguration;

                }


                // ConfigurationId is left out, even when the row already existed.
                ConfigurationItemsDto responseDTO = new ConfigurationItemsDto
                {
                    ConfigurationName = ConfigurationSectionsEnum.VmWebSetting,
                    Section = ConfigurationSectionsEnum.VmWebSetting,
                    ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
                };
                return responseDTO;

            }
        }
        /// <summary>
        /// Returns the stored access list, deserialized whole from the HostPanelAccessPermission
        /// row, or an empty DTO when the row is absent.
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
            // Reached only when no row was found, after the scope has already been disposed.
            return new HostPanelAccessListDto();
        }

        /// <summary>
        /// Replaces the stored list with the input wholesale, then applies the grant through the
        /// repository. With no record present (Delete all removes it), the record is created first.
        /// </summary>
        public StatusDto PermitHostPanelAccess(HostPanelAccessListDto input)
        {
            StatusDto statusDto = new StatusDto();
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("configName", "HostPanelAccessPermission");

                // When FindBy returns null, the right side of ?? inserts a row with empty JSON,
                // and the value Insert returns becomes hostPanelAccessPermission. The fields set
                // below then apply to that result.
                var hostPanelAccessPermission = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault()
                    ?? unitOfWork.Repository<configurations>().Insert(new configurations { configName = "HostPanelAccessPermission", configValue = "{}", createdDate = DateTime.UtcNow, createdByUserId = input.AddedBy });

                // If the lookup-or-insert still yields null, nothing is written and the call still
                // reports success with status "200".
                if (hostPanelAccessPermission != null)
                {
                    hostPanelAccessPermission.configValue = input.ToJson();
                    hostPanelAccessPermission.lastUpdatedByUserId = input.AddedBy;
                    // The access grant is applied through the repository with the same IpAddresses
                    // that were just stored in the JSON, and Save then commits.
                    _fileLocationConfigurationsRepository.UpdateHostPanelAccessSettings(input.AddedBy, input.IpAddresses);

                    unitOfWork.Save();

                    statusDto.StatusCode = "200";
                    statusDto.Message = "Permitted user(s) from accessing Host Panel";
                    statusDto.IsSuccess = true;
                }
                else
                {
                    statusDto.StatusCode = "200";
                    statusDto.Message = "No results found";
                    statusDto.IsSuccess = true;
                }
                return statusDto;
            }

        }

        /// <summary>
        /// Same flow as PermitHostPanelAccess, except that a missing row is not created and the
        /// revert update is called. The stored JSON again becomes the input exactly as sent.
        /// </summary>
        public StatusDto PermitHostPanelAccessRevert(HostPanelAccessListDto input)
        {
            StatusDto statusDto = new StatusDto();
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var _fileLocationConfigurationsRepository = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                var whereConditions = new Dictionary<string, object>();

                whereConditions.Add("configName", "HostPanelAccessPermission");

                // Without an existing row nothing is reverted, and the call still returns success
                // with "No results found".
                var hostPanelAccessPermission = _fileLocationConfigurationsRepository.FindBy<configurations>(whereConditions).FirstOrDefault();

                if (hostPanelAccessPermission != null)
                {
                    hostPanelAccessPermission.configValue = input.ToJson();
                    hostPanelAccessPermission.lastUpdatedByUserId = input.AddedBy;
                    _fileLocationConfigurationsRepository.UpdateHostPanelAccessSettingsRevert(input.AddedBy, input.IpAddresses);

                    unitOfWork.Save();

                    statusDto.StatusCode = "200";
                    statusDto.Message = "Deleted the user(s) from permission list";
                    statusDto.IsSuccess = true;
                }
                else
                {
                    statusDto.StatusCode = "200";
                    statusDto.Message = "No results found";
                    statusDto.IsSuccess = true;
                }
                return statusDto;
            }

        }
        /// <summary>
        /// Reverts access for the given addresses, then deletes the whole HostPanelAccessPermission
        /// row by its configId. A later PermitHostPanelAccess creates the row again.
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
                    hostPanelAccessPermission.configValue = input.ToJson();
                    hostPanelAccessPermission.lastUpdatedByUserId = input.ModifiedBy;

                    // The repository revert runs before the row is deleted, using the editor id
                    // and addresses from the delete input.
                    _fileLocationConfigurationsRepository.RevertHostPanelAccessSettings(input.ModifiedBy, input.IpAddresses);

                    var whereCondition = new Dictionary<string, object>();
                    whereCondition.Add("configId", hostPanelAccessPermission.configId);
                    // DeleteWhere matches on configId, so only this one row is targeted.
                    var deleted = _fileLocationConfigurationsRepository.DeleteWhere<configurations>(whereCondition);

                    // Save runs only when DeleteWhere reports success. Otherwise the scope ends
                    // without Save and the call returns "404" with IsSuccess false.
                    if (deleted)
                    {
                        unitOfWork.Save();

                        statusDto.StatusCode = "200";
                        statusDto.Message = "Deleted the user from permitted list";
                        statusDto.IsSuccess = true;
                    }
                    else
                    {
                        statusDto.StatusCode = "404";
                        statusDto.Message = "something went wrong";
                        statusDto.IsSuccess = false;
                    }

                }
                else
                {
                    statusDto.StatusCode = "200";
                    statusDto.Message = "No results found";
                    statusDto.IsSuccess = true;
                }
                return statusDto;
            }
        }
        /// <summary>
        /// With SystemName null no condition is added, so Filter gets an empty dictionary.
        /// Otherwise rows are matched on configName equal to SystemName.
        /// </summary>
        public AuthSettingsDto GetAuthSettingTypes(AuthSettingDto authSettingsDto)
        {
            var whereConditions = new Dictionary<string, object>();
            if (authSettingsDto.SystemName != null)
            {
                whereConditions.Add("configName", authSettingsDto.SystemName);
            }
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                _ = unitOfWork.CreateRepository<IHcConfigurationsRepositiory>();

                // The repository's Filter builds the AuthSettingsDto that is returned from the
                // configurations matching the conditions.
                return unitOfWork.Repository<configurations>().Filter<AuthSettingDto>(whereConditions);
            }
        }
        
        /// <summary>
        /// This api is to Save Authentication Settings
        /// </summary>
        public ConfigurationItemsDto SaveAuthSettings(ConfigurationItemsInputDto settings, string authType)
        {
            // authType is both the configName that is looked up and the name given to a new row,
            // which keeps one row per authentication type.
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
                    setting.lastUpdatedByUserId = settings.LoggedInUserId;

                    // The item-level update is made in both branches, and its result is discarded.
                    _ = repo.UpdateAuthenticationConfigurationSettings(authType, settings.LoggedInUserId, settings.ConfigurationItems);
                    unitOfWork.Save();
                }
                else
                {

                    configurations systemConfiguration = new configurations
                    {
                        configName = authType,
                        configValue = settings.ToJson(),
                        createdDate = DateTime.UtcNow,
                        createdByUserId = settings.LoggedInUserId,
                        isArchived = false,
                        isDeleted = false,
                        lastUpdatedByUserId = settings.LoggedInUserId
                    };
                    // In this branch the repository update is issued before the new row is
                    // inserted, and one Save follows both.
                    _ = repo.UpdateAuthenticationConfigurationSettings(authType, settings.LoggedInUserId, settings.ConfigurationItems);
                    unitOfWork.Repository<configurations>().Insert(systemConfiguration);
                    unitOfWork.Save();
                    setting = systemConfiguration;

                }


                // Items are re-parsed from the stored JSON. ConfigurationName and Section are both
                // authType, and no ConfigurationId is set.
                return new ConfigurationItemsDto
                {
                    ConfigurationName = authType,
                    Section = authType,
                    ConfigurationItems = ConfigurationItemsDto.Items(CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue).ConfigurationItems)
                };

            }
        }
    
        /// <summary>
        /// The section's items as the panel holds them (the host's stored group of that section,
        /// else none).
        /// </summary>
        /// <summary>
        /// Stores the settings as the account's own row of the section.
        /// </summary>
        private static void InsertSettings(UnitOfWorkScope unitOfWork, ConfigurationItemsInputDto settings, string section)
        {
            // configName and section both take the section value, and userId takes the target
            // account from settings.UserId. Those are the fields the Get and Save lookups match
            // on.
            unitOfWork.Repository<configurations>().Insert(new configurations
            {
                configName = section,
                section = section,
                userId = settings.UserId,
                configValue = settings.ToJson(),
                createdDate = DateTime.UtcNow,
                createdByUserId = settings.LoggedInUserId,
                lastUpdatedByUserId = settings.LoggedInUserId
            });
            // Saving here commits the insert by itself, so callers return straight after
            // InsertSettings.
            unitOfWork.Save();
        }

        /// <summary>
        /// Opens its own scope, separate from the caller's, and is the only place that sets
        /// IsSuccess true.
        /// </summary>
        private ConfigurationItemsDto GetDefaultValue(string section)
        {
            using (var unitOfWork = new UnitOfWorkScope(true))
            {
                // Hosts are users with RoleId 1 that are not deleted. Their ids are loaded into a
                // list so the next query can test membership.
                var hostIds = unitOfWork.Repository<User>().Where(u => u.RoleId == 1 && !u.IsDeleted).Select(u => u.UserId).ToList();
                // Takes the first row of the section owned by any host; with several hosts, row
                // order decides which one is used. A null section matches rows whose section is
                // null.
                var setting = unitOfWork.Repository<configurations>().Where(c => c.section == section && hostIds.Contains(c.userId)).FirstOrDefault();
                var input = setting == null ? null : CloneableHelpers.FromJson<ConfigurationItemsInputDto>(setting.configValue);
                return new ConfigurationItemsDto
                {
                    ConfigurationName = section,
                    Section = section,
                    ConfigurationItems = ConfigurationItemsDto.Items(input == null ? null : input.ConfigurationItems),
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The panel's own settings one by one (the host's, else the panel-wide ones) as key/value
        /// pairs.
        /// </summary>
        public IList<DetailKeyValuePairDto> GetConfigurations()
        {
            using (var unitOfWork = new UnitOfWorkScope(true))
            {
                // Uses the same host definition as GetDefaultValue.
                var hostIds = unitOfWork.Repository<User>().Where(u => u.RoleId == 1 && !u.IsDeleted).Select(u => u.UserId).ToList();
                // Rows with UserId 0 are panel-wide. OrderBy gives host rows key 0 and panel-wide
                // rows key 1, so in each SystemName group the host's row comes first and g.First()
                // takes it. Example: SystemName X with a UserId 0 row of value a and a host row of
                // value b yields X = b, while a name with only the UserId 0 row yields that row's
                // value.
                return unitOfWork.Repository<HcConfigurations>().Where(c => c.UserId == 0 || hostIds.Contains(c.UserId))
                    .OrderBy(c => c.UserId == 0 ? 1 : 0)
                    .GroupBy(c => c.SystemName).Select(g => g.First())
                    .Select(c => new DetailKeyValuePairDto { Key = c.SystemName, Value = c.Value })
                    .ToList();
            }
        }
    }
}
