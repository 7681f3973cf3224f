/*
 * Defines the abstract base that timer jobs derive from. Subclasses supply the usage checks for
 * servers, websites, databases and mail domains, the disk and bandwidth usage updates, and the
 * usage settings those checks read. The transaction services a job works through are exposed as
 * public settable properties rather than constructor parameters, so whoever creates a job must
 * assign the ones it needs before calling any derived method that relies on them. A Windows
 * EventLog property is carried alongside for logging.
 */
using System.Diagnostics;
using Autofac;
using BRARENEX.Common.Logging;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Helper.Services;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints;
using Microsoft.VisualBasic;

namespace BRARENEX.Workflow.Apis.TimerJobs.BaseJobs
{
   internal abstract class BaseJob
    {
        /// <summary>
        /// The bandwidth usage list is optional and defaults to null, so a caller that holds no
        /// such list can pass only the server id and its virtualization role.
        /// </summary>
        public abstract void CheckServerUsage(int serverId, VirtualizationServerRole virtualizationServerRole,
            Models.IO.VirtualizationIO.VpsBandwidthUsageReocordsListDto cachedServersUsage = null);
        
        public abstract void CheckWebsiteUsage(Models.Website.WebsiteDto website);
        /// <summary>
        /// Unlike the other checks, this one receives its databases transaction as an argument on
        /// each call instead of reading the DatabasesTransaction property. A caller can therefore
        /// hand in a different instance than the one assigned to the job.
        /// </summary>
        public abstract void CheckDatabaseUsage(Models.Databases.DatabaseDto database, IDatabasesTransaction _databasesTransaction);
        public abstract void CheckMailDomainUsage(Models.MailDomain.MailDomainDto mailDomain);

        /// <summary>
        /// This method and UpdateBandwidthUsage take the same pid and hid pair. How the two ids are
        /// interpreted is left to each derived job.
        /// </summary>
        public abstract void UpdateDiskUsage(int pid,int hid);
        
        public abstract void UpdateBandwidthUsage(int pid,int hid);
        
        /// <summary>
        /// Omitting the argument passes 0 as the paying customer id. What settings 0 selects is
        /// decided by the derived class.
        /// </summary>
        public abstract UsageSettings GetUsageSettings(int payingCustomerId = 0);

        /// <summary>
        /// Each transaction property has a public getter and setter and no initializer. It
        /// therefore stays null until a caller or container assigns it.
        /// </summary>
        public Transactions.Interfaces.IServersTransaction ServersTransaction { get; set; }

        public Transactions.Interfaces.IVirtualizationServerTransaction VirtualizationServerTransaction { get; set; }

        public Transactions.Interfaces.IUserTransaction UserTransaction { get; set; }

        public Transactions.Interfaces.ISoldPlanTransaction SoldPlanTransaction { get; set; }

        public Transactions.Interfaces.IViolatedResourcesTransaction ViolatedResourcesTransaction { get; set; }

        public Transactions.Interfaces.IQuotaReportTransaction QuotaReportTransaction { get; set; }

        public Transactions.Interfaces.IDiskUsageTransaction DiskUsageTransaction { get; set; }

        public Transactions.Interfaces.IBandWidthUsageTransaction BandWidthUsageTransaction { get; set; }

        public Transactions.Interfaces.IEmailHelperTransaction EmailHelperTransaction { get; set; }

        public Transactions.Interfaces.IHcConfigurationsTransaction HcConfigurationsTransaction { get; set; }

        public Transactions.Interfaces.IResourceTransaction ResourceTransaction { get; set; }

        public Transactions.Interfaces.IAddOnsTransaction AddOnsTransaction { get; set; }

        public Transactions.Interfaces.IWebsitesTransaction WebsitesTransaction { get; set; }

        public Transactions.Interfaces.IDatabasesTransaction DatabasesTransaction { get; set; }

        public Transactions.Interfaces.IEndpointsTransaction EndpointsTransaction { get; set; }

        public Transactions.Interfaces.IMailDomainTransaction MailDomainTransaction { get; set; }
        #region mehods
        
        public void ExecuteHealthResource(bool runJobCheck)
        {
          
        }

   
        public void RunServerChecks()
        {
        }

        
        public void RunResourceChecks()
        {    
        }

        public void RunUsageChecks()
        {
        }

        public bool PerformVpsResourceCheck()
        {
            return true;
        }

        public bool PerformDiskSpaceCheck(int vpsId, string hardwareNodeIp)
        {
            return true;
        }

        public bool HardwareHasHealthyConditions(int virtualizationServerId, string ipAddress, int diskSpaceIndex, string virtualizationNodeIp, UsageSettings usageSettings)
        {
            return true;
        }

        public bool LogViolatedResource(int hardwareServerId, int vpsId, string ipAddress, UsageSettings usageSettings)
        {
            return true;
        }

        
        public bool LogViolatedResource()
        {
            return true;
        }

        public bool NotificationDispatcher(string vpsId, int listIndex, string virtualizationNodeIp, UsageSettings usageSettings)
        {
            return true;
        }
        
        public void CheckLogger(string eventId)
        {
 
        }


        /// <summary>
        /// Like the transaction properties, this EventLog is null until assigned, so code that
        /// writes to it needs it set first.
        /// </summary>
        public EventLog ValidationserviceLogger

        {
            get;
            set;
        }

        #endregion;
    }
}
