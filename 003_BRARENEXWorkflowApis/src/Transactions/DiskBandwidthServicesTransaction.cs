using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.DefaultConfigurations;
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;
using BRARENEX.Workflow.Apis.Models.DiskUsage;
using BRARENEX.Workflow.Apis.Models.Notification;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The scheduled usage collection: measures each owner's websites on their web servers (the root folder's size
    /// and the traffic of its logs) and databases on their database servers, keeps each measure on its row, and
    /// records the owner's disk usage (DiskUsageTransaction, the latest measure) and the traffic grown since the last
    /// run (BandWidthUsageTransaction). Over-usage: an owner whose usage has reached the threshold percentage of the
    /// host's settings (DiskUsageThreshold/BandwidthUsageThreshold) of the limit its sold
    /// plans give (the plan resources DiskSpace and Bandwidth, in MB) is notified.
    /// </summary>
    public class DiskBandwidthServicesTransaction : TransactionBase, IDiskBandwidthServicesTransaction
    {
        #region Constants

        private const double MB = 1024 * 1024;
        internal const string DiskSpaceResource = "DiskSpace";
        internal const string BandwidthResource = "Bandwidth";
        private const string DiskUsageThreshold = "DiskUsageThreshold";
        private const string BandwidthUsageThreshold = "BandwidthUsageThreshold";
        private const int HostUserId = 1;

        #endregion

        #region properties

        public IEndpointsTransaction Endpoints { get; set; }

        public IDatabasesTransaction Databases { get; set; }

        public IDiskUsageTransaction DiskUsage { get; set; }

        public IBandWidthUsageTransaction BandWidthUsage { get; set; }

        public IHcConfigurationsTransaction HcConfigurations { get; set; }

        public INotificationTransaction Notifications { get; set; }

        #endregion

        #region Disk usage

        /// <summary>
        /// Measures every website and database, keeps each measure on its row and records each owner's disk usage
        /// (bytes) as its latest measure; then the over-usage unless calculateoverusage is false.
        /// </summary>
        public StatusDto CalculateDiskUsage(bool calculateoverusage = true)
        {
            var status = new StatusDto { IsSuccess = true, Items = new List<StatusDto>() };
            var usage = new Dictionary<int, double>();
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var website in scope.Repository<Website>().FindBy(w => w.OwnerId > 0).ToList())
                {
                    var measure = Measure(website, status);
                    if (measure == null)
                    {
                        continue;
                    }
                    website.DiskUsage = measure.DiskSpaceUsed;
                    scope.Repository<Website>().Update(website);
                    Add(usage, website.OwnerId, measure.DiskSpaceUsed);
                }
                foreach (var database in scope.Repository<Database>().FindBy(d => !d.DeleteFlag && d.OwnerId > 0).ToList())
                {
                    try
                    {
                        string serverIp = null;
                        int serverId = 0;
                        var credentials = Databases.GetDatabaseCredentials(database.ServerRoleId, database.InstanceName, database.Provider, ref serverIp, ref serverId);
                        credentials.DatabaseName = database.DatabaseName;
                        using (var endpoint = Endpoints.GetDatabasesEndpoint(serverId))
                        {
                            database.DiskSpaceUsage = endpoint.GetDatabaseSize(credentials).Size;
                        }
                        scope.Repository<Database>().Update(database);
                        Add(usage, database.OwnerId, (double)database.DiskSpaceUsage * MB);
                    }
                    catch (Exception ex)
                    {
                        status.IsSuccess = false;
                        status.Items.Add(new StatusDto { Message = "Database " + database.DatabaseName + ": " + ex.Message });
                    }
                }
                scope.Commit();
            }

            foreach (var owner in usage)
            {
                DiskUsage.AddDiskUsage(new DiskUsageInputDto { ApiUserId = owner.Key, DiskSpaceUsed = owner.Value, UsageDate = DateTime.Now });
            }
            status.Message = string.Format(CultureInfo.InvariantCulture, "The disk usage of {0} users recorded.", usage.Count);
            if (calculateoverusage)
            {
                status.Items.AddRange(CalculateDiskOverUsage().Items);
            }
            return status;
        }

        /// <summary>
        /// Notifies each owner whose recorded disk usage has reached the threshold percentage of its plans' disk space.
        /// </summary>
        public StatusDto CalculateDiskOverUsage()
        {
            return OverUsage(DiskSpaceResource, DiskUsageThreshold, userId =>
            {
                try
                {
                    return DiskUsage.DiskUsageReport(new UsageSearchDto { ApiUserId = userId }).TotalDiskSize;
                }
                catch (WorkflowException)
                {
                    // no disk usage recorded for the user yet
                    return 0;
                }
            });
        }

        #endregion

        #region Bandwidth usage

        /// <summary>
        /// Measures the traffic of every website's logs and records, for its owner, what they hold beyond the traffic
        /// recorded for the website before (its bytes sent as download, received as upload); keeps the measured total
        /// on the website; then the over-usage unless calculateoverusage is false.
        /// </summary>
        public StatusDto CalculateBandwidthUsage(bool calculateoverusage = true)
        {
            var status = new StatusDto { IsSuccess = true, Items = new List<StatusDto>() };
            var recorded = 0;
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var website in scope.Repository<Website>().FindBy(w => w.OwnerId > 0).ToList())
                {
                    var measure = Measure(website, status);
                    if (measure == null)
                    {
                        continue;
                    }
                    // what the website's rows recorded so far; the traffic its logs hold beyond that is new
                    var prior = scope.Query<Traffic>(@"SELECT coalesce(sum(""download""), 0) AS Download, coalesce(sum(""upload""), 0) AS Upload
                        FROM ""bandwidthusage"" WHERE ""externalproviderrefidtype"" = 'website' AND ""externalproviderrefid"" = @id",
                        new { id = website.WebsiteId.ToString(CultureInfo.InvariantCulture) }).Single();
                    var download = Math.Max(measure.BytesSent - prior.Download, 0);
                    var upload = Math.Max(measure.BytesReceived - prior.Upload, 0);
                    if (download + upload > 0)
                    {
                        BandWidthUsage.AddBandWidthUsage(new BandwidthUsageInputDto
                        {
                            UserType = "customer",
                            UserId = website.OwnerId,
                            RequestMapping = "websites/" + website.WebsiteName,
                            ResponseCode = "200",
                            Upload = upload,
                            Download = download,
                            AddedBy = HostUserId,
                            ExternalProviderRefID = website.WebsiteId.ToString(CultureInfo.InvariantCulture),
                            ExternalProviderRefIDType = "website"
                        });
                        recorded++;
                    }
                    var total = measure.BytesSent + measure.BytesReceived;
                    website.BandwidthUsage = total;
                    scope.Repository<Website>().Update(website);
                }
                scope.Commit();
            }

            status.Message = string.Format(CultureInfo.InvariantCulture, "The traffic of {0} websites recorded.", recorded);
            if (calculateoverusage)
            {
                status.Items.AddRange(CalculateBandwidthOverUsage().Items);
            }
            return status;
        }

        /// <summary>
        /// Notifies each owner whose traffic of this month has reached the threshold percentage of its plans'
        /// bandwidth.
        /// </summary>
        public StatusDto CalculateBandwidthOverUsage()
        {
            var monthStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return OverUsage(BandwidthResource, BandwidthUsageThreshold, userId =>
                BandWidthUsage.BandwidthUsageUsersList(new UsersUsageSearchDto { UserID = userId, ForUser = true, FromDate = monthStart, IsPeriodResult = true })
                    .usersUsages?.Where(u => u.UserId == userId).Sum(u => u.Total) ?? 0);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The website's root folder as its web server measures it; null (and the reason in the status) when the
        /// server refuses or can't be reached.
        /// </summary>
        private BandwidthFolerManagerPDto Measure(Website website, StatusDto status)
        {
            try
            {
                using (var endpoint = Endpoints.GetWebServerEndpoint(website.ServerId))
                {
                    var measure = endpoint.ParseForUsedBandwidthEx(new BandwidthFolerManagerPDto { WebsiteName = website.WebsiteName, RootFolderPath = website.RootFolderPath });
                    if (measure != null && measure.IsSucceed)
                    {
                        return measure;
                    }
                    status.IsSuccess = false;
                    status.Items.Add(new StatusDto { Message = "Website " + website.WebsiteName + ": " + measure?.StatusMessage });
                }
            }
            catch (Exception ex)
            {
                status.IsSuccess = false;
                status.Items.Add(new StatusDto { Message = "Website " + website.WebsiteName + ": " + ex.Message });
            }
            return null;
        }

        private static void Add(IDictionary<int, double> usage, int ownerId, double bytes)
        {
            double used;
            usage.TryGetValue(ownerId, out used);
            usage[ownerId] = used + bytes;
        }

        /// <summary>
        /// Each user with a limit of the resource in its sold plans (MB) whose usage (bytes) has reached the
        /// threshold percentage of that limit is notified; the status lists them.
        /// </summary>
        private StatusDto OverUsage(string resource, string thresholdName, Func<int, double> used)
        {
            var status = new StatusDto { IsSuccess = true, Items = new List<StatusDto>() };
            List<PlanLimit> limits;
            using (var scope = new UnitOfWorkScope())
            {
                limits = PlanLimits(scope, resource);
            }
            foreach (var limit in limits)
            {
                var threshold = Threshold(thresholdName);
                var percent = used(limit.UserId) / (limit.Limit * MB) * 100;
                if (percent < threshold)
                {
                    continue;
                }
                var title = string.Format(CultureInfo.InvariantCulture, "{0} usage at {1:0.#}% of {2} MB", resource, percent, limit.Limit);
                Notifications.AddNotification(new NotificationDto { UserId = limit.UserId, NotificationType = resource + "OverUsage", Title = title });
                status.Items.Add(new StatusDto { Message = "User " + limit.UserId + ": " + title });
            }
            status.Message = string.Format(CultureInfo.InvariantCulture, "{0} users over their {1} threshold.", status.Items.Count, resource);
            return status;
        }

        /// <summary>
        /// Each user with a limit of the resource in its sold plans, and that limit (MB).
        /// </summary>
        internal static List<PlanLimit> PlanLimits(UnitOfWorkScope scope, string resource)
        {
            return scope.Query<PlanLimit>(@"SELECT sp.""userid"" AS UserId, sum(pr.""quantity"" * greatest(sp.""quantity"", 1))::double precision AS Limit
                FROM ""soldplan"" sp JOIN ""planresource"" pr ON pr.""planid"" = sp.""planid""
                WHERE NOT coalesce(sp.""isdisabled"", false) AND pr.""systemname"" = @resource
                GROUP BY sp.""userid"" HAVING sum(pr.""quantity"") > 0", new { resource }).ToList();
        }

        /// <summary>
        /// The threshold percentage of the host's usage settings (its configurations), else 100.
        /// </summary>
        private double Threshold(string name)
        {
            var value = HcConfigurations.GetConfigurations().FirstOrDefault(c => c.Key == name)?.Value;
            double threshold;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out threshold) ? threshold : 100;
        }

        private class Traffic
        {
            public double Download { get; set; }
            public double Upload { get; set; }
        }

        internal class PlanLimit
        {
            public int UserId { get; set; }
            public double Limit { get; set; }
        }

        #endregion
    }
}
