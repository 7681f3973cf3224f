#region References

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
    /// Dedicated-server and load-balancer settings for customers; every method here returns null
    /// whatever it is given.
    /// </summary>
    public class CustomerSettingTransaction : TransactionBase, ICustomerSettingTransaction
    {
        #region CustomerDedicated Server Settings
        /// <summary>
        /// Save DedicatedServer Setting by server
        /// </summary>
        /// <param name="dedicatedServerSetting"></param>
        /// <returns></returns>
        public DedicatedServerSettingDto SaveDedicatedServerSettingByServer(DedicatedServerSettingsDto dedicatedServerSetting)
        {

            // The argument is ignored and nothing is stored; callers get null, not the saved
            // setting.
            return null;
        }

        /// <summary>
        /// Save DedicatedServer Setting by user
        /// </summary>
        /// <param name="dedicatedServerSetting"></param>
        /// <returns></returns>
        public DedicatedServerSettingDto SaveDedicatedServerSettingByUser(DedicatedServerSettingsDto dedicatedServerSetting)
        {

            // Same as the per-server save: the input is not read and the result is always null.
            return null;
        }

        /// <summary>
        /// Get Dedicated Server Settings
        /// </summary>
        /// <returns></returns>
        public DedicatedServerSettingsDto GetAllDedicatedServerSettings(DedicatedServerSettingsDto dedicatedServerSettingsDto)
        {
            // The filter argument is not read; callers must treat the null result as no settings
            // found.
            return null;
        }
        #endregion

        #region LoadBalancer Settings


        /// <summary>
        /// Save load balancer setting
        /// </summary>
        /// <param name="loadBalancerSetting"></param>
        /// <returns></returns>
        public LoadBalancerSettingDto SaveLoadBalancerSetting(LoadBalancerSettingDto loadBalancerSetting)
        {

            // The setting passed in is not persisted and no copy comes back.
            return null;
        }

        /// <summary>
        /// Get load balance Settings
        /// </summary>
        /// <returns></returns>
        public LoadBalancerSettingDto GetLoadBalancerSettings(int userId)
        {

            // Any userId, including zero or negative, gives null.
            return null;
        }
        #endregion
    }
}
