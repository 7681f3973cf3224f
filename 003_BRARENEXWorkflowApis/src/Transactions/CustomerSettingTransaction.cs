/*
 * Stores and reads per-customer settings through a unit-of-work scope that is opened and disposed
 * inside each public method, so no state is kept between calls. Dedicated-server links are rows of
 * user id and server id: a save by server replaces every row for that server, and a save by user
 * replaces every row for that user. Load-balancer choices are one row per user, found by user id,
 * and are either inserted or updated. Named customer settings are read by name and profile id. The
 * load-balancer methods share one private mapper.
 */
#region References

using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Resources;

using BRARENEX.DAL.Core;
using BRARENEX.Web.Models.CustomerSettings;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.Configuration;
using System.Configuration;
using System.Xml.Serialization;
using BRARENEX.Common.Constants;
using Autofac.Integration.WebApi;
using BRARENEX.Common.Logging;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Microsoft.Win32.TaskScheduler;
using System.Xml.XPath;
using System.Net.Http.Headers;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Dedicated-server and load-balancer settings for customers: the servers dedicated to a user
    /// (saved by user or by server, each save replacing the former choice) and each user's
    /// load-balancer choice.
    /// </summary>
    public class CustomerSettingTransaction : TransactionBase, ICustomerSettingTransaction
    {
        #region CustomerDedicated Server Settings
        /// <summary>
        /// Save DedicatedServer Setting by server: the users the server is dedicated to become the
        /// selected ones of AssignedUsers (the page's empty box for another customer, id 0, is none).
        /// </summary>
        /// <param name="dedicatedServerSetting"></param>
        /// <returns></returns>
        public DedicatedServerSettingDto SaveDedicatedServerSettingByServer(DedicatedServerSettingsDto dedicatedServerSetting)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<DedicatedServerSetting>();
                var server = scope.Repository<Servers>().GetById(dedicatedServerSetting.ServerId);
                // An unknown server id returns before anything is deleted, so the stored links
                // stay as they were.
                if (server == null)
                    return new DedicatedServerSettingDto { IsSuccess = false, ServerId = dedicatedServerSetting.ServerId, Message = ResourceStatusCodes.ServerByIdNotFound };

                // The matches are copied to a list first, so the deletes do not run while the
                // query is still being enumerated.
                foreach (var setting in repository.Where(d => d.ServerId == server.ServerId).ToList())
                    repository.Delete(setting);
                // A null AssignedUsers counts as empty, so every link for the server is removed.
                // Entries with user id 0 or below are skipped. A user listed twice as selected
                // gets two rows, because nothing removes duplicates.
                foreach (var user in (dedicatedServerSetting.AssignedUsers ?? new List<DedicatedServerSettingDto>()).Where(u => u.IsSelected && u.UserId > 0))
                    repository.Insert(new DedicatedServerSetting { ServerId = server.ServerId, ServerName = server.Name, UserId = user.UserId });
                // The deletes and inserts are queued on the same scope and committed together by
                // this single call.
                scope.Commit();
                return new DedicatedServerSettingDto { IsSuccess = true, ServerId = server.ServerId, ServerName = server.Name };
            }
        }

        /// <summary>
        /// Save DedicatedServer Setting by user: the servers dedicated to the user become the
        /// selected ones of AssignedServers (or the server ids of DedicateServer).
        /// </summary>
        /// <param name="dedicatedServerSetting"></param>
        /// <returns></returns>
        public DedicatedServerSettingDto SaveDedicatedServerSettingByUser(DedicatedServerSettingsDto dedicatedServerSetting)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<DedicatedServerSetting>();
                // A non-null AssignedServers wins even when it is empty. Only when it is null are
                // the DedicateServer strings parsed, for example ["3","7"] becomes [3,7]. A
                // non-numeric string throws here, before any row is deleted.
                var serverIds = dedicatedServerSetting.AssignedServers != null
                    ? dedicatedServerSetting.AssignedServers.Where(s => s.IsSelected).Select(s => s.ServerId).ToList()
                    : (dedicatedServerSetting.DedicateServer ?? new List<string>()).Select(int.Parse).ToList();
                // Ids that match no server are dropped without notice. A repeated id still yields
                // one server, because the query runs over servers.
                var servers = scope.Repository<Servers>().Where(s => serverIds.Contains(s.ServerId)).ToList();

                // The user id is not checked against any user, so an id of 0 removes the rows
                // stored with user id 0.
                foreach (var setting in repository.Where(d => d.UserId == dedicatedServerSetting.UserId).ToList())
                    repository.Delete(setting);
                foreach (var server in servers)
                    repository.Insert(new DedicatedServerSetting { ServerId = server.ServerId, ServerName = server.Name, UserId = dedicatedServerSetting.UserId });
                scope.Commit();
                // The user name is echoed from the input, not looked up.
                return new DedicatedServerSettingDto { IsSuccess = true, UserId = dedicatedServerSetting.UserId, Username = dedicatedServerSetting.UserName };
            }
        }

        /// <summary>
        /// Get Dedicated Server Settings: the servers dedicated to the user (UserId), or the users
        /// the server (ServerId) is dedicated to, with the servers there are to choose from.
        /// </summary>
        /// <returns></returns>
        public DedicatedServerSettingsDto GetAllDedicatedServerSettings(DedicatedServerSettingsDto dedicatedServerSettingsDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // All links are loaded into memory and filtered there for the user and the server
                // below.
                var settings = scope.Repository<DedicatedServerSetting>().GetAll().ToList();
                // Every server, ordered by id, is mapped into AvailabeServers whatever filter is
                // given.
                var servers = scope.Repository<Servers>().GetAll().OrderBy(s => s.ServerId).ToList();
                var result = new DedicatedServerSettingsDto
                {
                    IsSuccess = true,
                    UserId = dedicatedServerSettingsDto.UserId,
                    ServerId = dedicatedServerSettingsDto.ServerId,
                    AvailabeServers = new ServersDto { Servers = servers.Select(s => AutoMapper.Mapper.Map<ServerDto>(s)).ToList(), TotalRecords = servers.Count }
                };
                // The user and server branches are independent. When both ids are above 0, both
                // lists are filled, and TotalRecords ends as the user count because the second
                // branch overwrites it.
                if (dedicatedServerSettingsDto.UserId > 0)
                {
                    // Every returned link is marked selected and not shared, so a page that posts
                    // it back keeps it.
                    result.AssignedServers = settings.Where(d => d.UserId == dedicatedServerSettingsDto.UserId)
                        .Select(d => new DedicatedServerSettingDto { ServerId = d.ServerId, ServerName = d.ServerName, UserId = d.UserId, IsShared = false, IsSelected = true }).ToList();
                    result.TotalRecords = result.AssignedServers.Count;
                }
                if (dedicatedServerSettingsDto.ServerId > 0)
                {
                    // ServerName stays null when the id matches no server.
                    result.ServerName = servers.Where(s => s.ServerId == dedicatedServerSettingsDto.ServerId).Select(s => s.Name).FirstOrDefault();
                    result.AssignedUsers = settings.Where(d => d.ServerId == dedicatedServerSettingsDto.ServerId)
                        .Select(d => new DedicatedServerSettingDto { ServerId = d.ServerId, ServerName = d.ServerName, UserId = d.UserId, IsShared = false, IsSelected = true }).ToList();
                    result.TotalRecords = result.AssignedUsers.Count;
                }
                return result;
            }
        }
        #endregion

        #region LoadBalancer Settings


        /// <summary>
        /// Save load balancer setting: the user's choice replaces the former one.
        /// </summary>
        /// <param name="loadBalancerSetting"></param>
        /// <returns></returns>
        public LoadBalancerSettingDto SaveLoadBalancerSetting(LoadBalancerSettingDto loadBalancerSetting)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<LoadBalancerSetting>();
                // Rows are found by user id, so a user has at most this one load-balancer row.
                var setting = repository.GetById(loadBalancerSetting.UserId);
                var isNew = setting == null;
                setting = setting ?? new LoadBalancerSetting { UserId = loadBalancerSetting.UserId };
                setting.UserLBSId = loadBalancerSetting.UserLBSId;
                setting.UserLBSName = loadBalancerSetting.UserLBSName;
                // A null default name keeps the stored one. For a new row it stays null.
                setting.DefaultLBSName = loadBalancerSetting.DefaultLBSName ?? setting.DefaultLBSName;
                // Saving clears the deleted flag, so a soft-deleted row comes back in use.
                setting.IsDeleted = false;
                if (isNew) repository.Insert(setting); else repository.Update(setting);
                scope.Commit();
                return ToDto(setting);
            }
        }

        /// <summary>
        /// Get load balance Settings: the user's choice; a user who made none gets the setting with
        /// its user id alone (IsSuccess false).
        /// </summary>
        /// <returns></returns>
        public LoadBalancerSettingDto GetLoadBalancerSettings(int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var setting = scope.Repository<LoadBalancerSetting>().GetById(userId);
                // A missing or soft-deleted row gives a DTO holding only the user id, with
                // IsSuccess false.
                return setting == null || setting.IsDeleted ? new LoadBalancerSettingDto { UserId = userId, IsSuccess = false } : ToDto(setting);
            }
        }
        #endregion

        #region Customer Settings

        /// <summary>
        /// Returns the first undeleted setting whose customer id equals the profile id and whose
        /// name matches, or null when there is none. A null stored value is returned as an empty
        /// string.
        /// </summary>
        public CustomerSettingDto GetByEntityAndProfileId(string friendlyName, int profileId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var setting = scope.Repository<CustomerSetting>()
                    .Where(s => s.CustomerId == profileId && s.SettingName == friendlyName && !s.Delete).FirstOrDefault();
                return setting == null ? null : new CustomerSettingDto { friendlyName = setting.SettingName, attributeValue = setting.Value ?? string.Empty };
            }
        }

        public CustomerSettingValueDto GetSettingValue(string friendlyName, int profileId)
        {
            // A missing setting gives a null value here rather than an exception.
            var value = GetByEntityAndProfileId(friendlyName, profileId)?.attributeValue;
            // For example, a value of "5" gives true, while an empty value or a missing setting
            // gives false.
            return new CustomerSettingValueDto { value = value, hasAvailableSpace = !string.IsNullOrEmpty(value) };
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Always marks success. Callers only use it for a row that exists.
        /// </summary>
        private static LoadBalancerSettingDto ToDto(LoadBalancerSetting setting)
        {
            return new LoadBalancerSettingDto
            {
                IsSuccess = true, UserId = setting.UserId, UserLBSId = setting.UserLBSId,
                UserLBSName = setting.UserLBSName, DefaultLBSName = setting.DefaultLBSName
            };
        }

        #endregion
    }
}
