/*
 * Records and reports bandwidth usage through database procedures called with SqlClient
 * parameters, each method opening its own snapshot-isolation unit-of-work scope. AddBandWidthUsage
 * passes one usage record through and returns it. BandwidthUsageReport turns per-period rows into
 * three chart datasets (download, upload, total) plus labels, optionally narrowed to one period
 * key for line graphs, and rescales each value to GB, MB or KB. BandwidthUsageUsersList fetches a
 * paged per-user list, rescales it in place to the requested unit, and joins it with plan limits
 * read inside the same scope.
 */
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class BandWidthUsageTransaction : TransactionBase, IBandWidthUsageTransaction
    {
        /// <summary>
        /// Execute's result is not checked, and the returned object is the same instance passed in,
        /// with nothing read back from the database.
        /// </summary>
        public BandwidthUsageInputDto AddBandWidthUsage(BandwidthUsageInputDto bandWidthUsage)
        {

            SqlParameter[] para = new SqlParameter[9];
            para[0] = new SqlParameter("@UserType", bandWidthUsage.UserType);
            para[1] = new SqlParameter("@UserId", bandWidthUsage.UserId);
            para[2] = new SqlParameter("@RequestMapping", bandWidthUsage.RequestMapping);
            para[3] = new SqlParameter("@ResponseCode", bandWidthUsage.ResponseCode);
            para[4] = new SqlParameter("@Upload", bandWidthUsage.Upload);
            para[5] = new SqlParameter("@Download", bandWidthUsage.Download);
            para[6] = new SqlParameter("@AddedBy", bandWidthUsage.AddedBy);
            para[7] = new SqlParameter("@ExternalProviderRefID", bandWidthUsage.ExternalProviderRefID);
            para[8] = new SqlParameter("@ExternalProviderRefIDType", bandWidthUsage.ExternalProviderRefIDType);


            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {
                var result = uowScope.Execute("HC_SP_AddBandwidthUsage @UserType, @UserId,@RequestMapping,@ResponseCode,@Upload,@Download,@AddedBy,@ExternalProviderRefID,@ExternalProviderRefIDType", para);

            }
            return bandWidthUsage;
        }
        public BandwidthUsageReportDto BandwidthUsageReport(UsageSearchDto graphSeachDetails)
        {            
            SqlParameter[] para = new SqlParameter[9];
            para[0] = new SqlParameter("@UserID", graphSeachDetails.UserID);
            para[1] = new SqlParameter("@FromDate", graphSeachDetails.FromDate);
            para[2] = new SqlParameter("@ToDate", graphSeachDetails.ToDate);
            para[3] = new SqlParameter("@GraphType", graphSeachDetails.GraphType);
            para[4] = new SqlParameter("@ProviderID", graphSeachDetails.ProviderID);
            para[5] = new SqlParameter("@IntervalFormat", graphSeachDetails.IntervalFormat);
            para[6] = new SqlParameter("@ForUser", graphSeachDetails.ForUser);
            para[7] = new SqlParameter("@PeriodSizeCalendarType", graphSeachDetails.PeriodSizeCalendarType);
            para[8] = new SqlParameter("@OrderBySizeDesc", graphSeachDetails.OrderBySizeDesc);
            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {
                var usages = uowScope.Query<BandwidthsUsageDto>("HC_SP_GetUserBandwidthRecordedGraphData " +
                                                              "@UserID,@FromDate,@ToDate,@GraphType,@ProviderID,@IntervalFormat,@ForUser,@PeriodSizeCalendarType,@OrderBySizeDesc", para);
                // The start date is converted with the invariant culture and becomes the key that
                // line graphs filter on; other graph types never use it.
                DateTime dates = Convert.ToDateTime(graphSeachDetails.FromDate, System.Globalization.CultureInfo.InvariantCulture);
                // The anonymous object starts with an empty key, and every branch below must build
                // one with the same single string property so the compiler treats them as one
                // type; non-line graphs keep the empty key.
                var bwu = new
                {
                    retFormat = ""
                };
                // Only line graphs pick a key: FromDate is formatted at the chosen interval to
                // match the rows' Formatted value. For example, Day turns 15:00 on some day into
                // that day written as yyyy/MM/dd, and only rows with that exact string are
                // charted.
                if (graphSeachDetails.GraphType == (int)BRARENEX.Common.GraphType.Line)
                {
                    switch (graphSeachDetails.IntervalFormat)
                    {

                        // Phour and Hour share the hourly key; Month and any unlisted interval
                        // fall back to the same year-month-day pattern.
                        case (int)BRARENEX.Common.BandWidthFormat.Phour:
                        case (int)BRARENEX.Common.BandWidthFormat.Hour:
                            bwu = new
                            {
                                retFormat = dates.ToString("yyyy-MM-dd-HH")
                            };
                            break;
                        case (int)BRARENEX.Common.BandWidthFormat.Day:
                            bwu = new
                            {
                                retFormat = dates.ToString("yyyy/MM/dd")
                            };
                            break;
                        case (int)BRARENEX.Common.BandWidthFormat.Month:
                            bwu = new
                            {
                                retFormat = dates.ToString("yyyy-MM-dd")
                            };
                            break;
                        case (int)BRARENEX.Common.BandWidthFormat.Year:
                            bwu = new
                            {
                                retFormat = dates.ToString("yyyy")
                            };
                            break;
                        default:
                            bwu = new
                            {
                                retFormat = dates.ToString("yyyy-MM-dd")
                            };
                            break;
                    }
                }
                BandwidthUsageReportDto result = new BandwidthUsageReportDto();
                result.datasets = new List<BandwidthsUsageDto>();
                // Each dataset keeps all rows for non-line graphs and only key-matching rows for
                // line graphs. All three datasets and the labels use the same filter, so their
                // lists have the same length. Values above 1024³ are divided by 1024³, above 1024²
                // by 1024², and above 1024 by 1024, each rounded to two decimals; smaller values
                // are rounded to a whole number. So 5,000,000 becomes 4.77 and exactly 1024 stays
                // 1024. The chosen unit is not stored with the number.
                result.datasets.Add(new BandwidthsUsageDto()
                {
                    label = "Download",
                    backgroundColor = "rgba(114,162,166, 0.95)",
                    borderColor = "#0F6674",
                    pointBackgroundColor = "#0F6674",
                    pointBorderColor = "#000",
                    pointHoverBackgroundColor = "#fff",
                    pointHoverBorderColor = "rgba(26,61,121,0.8)",
                    fill = false,
                    data = usages.Where(x => graphSeachDetails.GraphType != (int)BRARENEX.Common.GraphType.Line
                                             || (graphSeachDetails.GraphType == (int)BRARENEX.Common.GraphType.Line
                                             && x.Formatted.Equals(bwu.retFormat)))
                                 .Select(x =>
                                     (Math.Pow(1024, 3) < Convert.ToDouble(x.Download)) ? Math.Round(Convert.ToDouble(x.Download) / Math.Pow(1024, 3), 2) :
                                     (Math.Pow(1024, 2) < Convert.ToDouble(x.Download)) ? Math.Round(Convert.ToDouble(x.Download) / Math.Pow(1024, 2), 2) :
                                     (Math.Pow(1024, 1) < Convert.ToDouble(x.Download)) ? Math.Round(Convert.ToDouble(x.Download) / 1024, 2) : Math.Round(Convert.ToDouble(x.Download)))
                                 .DefaultIfEmpty().ToList(),
                    isTotal = false
                });
                // Upload uses the same filter and scaling as Download. When no row passes,
                // DefaultIfEmpty leaves a single 0, so the chart gets one point rather than none.
                result.datasets.Add(new BandwidthsUsageDto()
                {
                    label = "Upload",
                    backgroundColor = "rgba(211, 132, 102, 0.95)",
                    borderColor = "#D46D18",
                    pointBackgroundColor = "#D46D18",
                    pointBorderColor = "#000",
                    pointHoverBackgroundColor = "#fff",
                    pointHoverBorderColor = "#D46D18",
                    fill = false,
                    data = usages.Where(x => graphSeachDetails.GraphType != (int)BRARENEX.Common.GraphType.Line
                                             || (graphSeachDetails.GraphType == (int)BRARENEX.Common.GraphType.Line
                                             && x.Formatted.Equals(bwu.retFormat)))
                                 .Select(x =>
                                     (Math.Pow(1024, 3) < Convert.ToDouble(x.Upload)) ? Math.Round(Convert.ToDouble(x.Upload) / Math.Pow(1024, 3), 2) :
                                     (Math.Pow(1024, 2) < Convert.ToDouble(x.Upload)) ? Math.Round(Convert.ToDouble(x.Upload) / Math.Pow(1024, 2), 2) :
                                     (Math.Pow(1024, 1) < Convert.ToDouble(x.Upload)) ? Math.Round(Convert.ToDouble(x.Upload) / 1024, 2) : Math.Round(Convert.ToDouble(x.Upload)))
                                 .DefaultIfEmpty().ToList(),
                    isTotal = false
                });
                // Total is the only dataset flagged isTotal, and its values are scaled on their
                // own. A period with 629,145,600 bytes each of download and upload shows 600 and
                // 600, but its total of 1,258,291,200 crosses 1024³ and shows 1.17.
                result.datasets.Add(new BandwidthsUsageDto()
                {
                    label = "Total",
                    backgroundColor = "rgba(158,168,124, 0.95)",
                    borderColor = "#49735F",
                    pointBackgroundColor = "#49735F",
                    pointBorderColor = "#000",
                    pointHoverBackgroundColor = "#fff",
                    pointHoverBorderColor = "#174711",
                    fill = false,
                    data = usages.Where(x => graphSeachDetails.GraphType != (int)BRARENEX.Common.GraphType.Line
                                             || (graphSeachDetails.GraphType == (int)BRARENEX.Common.GraphType.Line
                                             && x.Formatted.Equals(bwu.retFormat)))
                                 .Select(x =>
                                     (Math.Pow(1024, 3) < Convert.ToDouble(x.Total)) ? Math.Round(Convert.ToDouble(x.Total) / Math.Pow(1024, 3), 2) :
                                     (Math.Pow(1024, 2) < Convert.ToDouble(x.Total)) ? Math.Round(Convert.ToDouble(x.Total) / Math.Pow(1024, 2), 2) :
                                     (Math.Pow(1024, 1) < Convert.ToDouble(x.Total)) ? Math.Round(Convert.ToDouble(x.Total) / 1024, 2) : Math.Round(Convert.ToDouble(x.Total)))
                                 .DefaultIfEmpty().ToList(),
                    isTotal = true
                });
                // Labels come from RetFormat on the same filtered rows, so each label lines up
                // with one point, and an empty result gives one default label. BandwidthReport, by
                // contrast, takes every row unfiltered and unscaled.
                result.labels = usages.Where(x => graphSeachDetails.GraphType != (int)BRARENEX.Common.GraphType.Line
                                                  || (graphSeachDetails.GraphType == (int)BRARENEX.Common.GraphType.Line
                                                  && x.Formatted.Equals(bwu.retFormat)))
                                      .Select(x => x.RetFormat)
                                      .DefaultIfEmpty().ToList();
                // each period's traffic in bytes, for the panel's graph
                result.BandwidthReport = usages.Select(x => new BandwidthsUsageDto { Label = x.RetFormat, Value = x.Total }).ToList();
                return result;
            }
        }
        public UsersUsageReportDto BandwidthUsageUsersList(UsersUsageSearchDto graphSeachDetails)
        {
            SqlParameter[] para = new SqlParameter[13];
            para[0] = new SqlParameter("@UserID", graphSeachDetails.UserID);
            para[1] = new SqlParameter("@FromDate", graphSeachDetails.FromDate);
            para[2] = new SqlParameter("@ToDate", graphSeachDetails.ToDate);
            para[3] = new SqlParameter("@ProviderID", graphSeachDetails.ProviderID);
            para[4] = new SqlParameter("@ForUser", graphSeachDetails.ForUser);
            para[5] = new SqlParameter("@PeriodSizeCalendarType", graphSeachDetails.PeriodSizeCalendarType);
            para[6] = new SqlParameter("@OrderBySizeDesc", graphSeachDetails.OrderBySizeDesc);
            para[7] = new SqlParameter("@PageIndex", graphSeachDetails.PageIndex);
            para[8] = new SqlParameter("@PageSize", graphSeachDetails.PageSize);
            // TotalCount goes in as an ordinary input here; the count returned to the caller is
            // taken from the rows instead.
            para[9] = new SqlParameter("@TotalCount", graphSeachDetails.TotalCount);
            para[10] = new SqlParameter("@IsPeriodResult", graphSeachDetails.IsPeriodResult);
            para[11] = new SqlParameter("@IsTotalResult", graphSeachDetails.IsTotalResult);
            para[12] = new SqlParameter("@orderColumn", graphSeachDetails.orderColumn);
            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {
                var usages = uowScope.Query<UsersUsageDto>("HC_SP_GetUserBandwidthGroupByUser" +
                                                           " @UserID,@FromDate,@ToDate,@ProviderID,@ForUser,@PeriodSizeCalendarType,@OrderBySizeDesc,"
                                                         + "@PageIndex,@PageSize,@TotalCount,@IsPeriodResult,@IsTotalResult,@orderColumn", para);
                // When the query gives null, scaling is skipped, and the result below carries a
                // null UsersList and TotalRecords of 0.
                if (usages != null)
                {
                    usages.ForEach(x => {
                        // Scaling rewrites each row in place, so usersUsages and UsersList both
                        // see the converted values. K divides by 1024, M by 1024² and G by 1024³,
                        // each rounded to two decimals; None and any unlisted Format only round.
                        // For example, 3,145,728 under M becomes 3, while under G it rounds from
                        // about 0.0029 to 0.
                        switch (graphSeachDetails.Format)
                        {
                            case (int)BRARENEX.Common.BandWidthFormat.None:
                                x.Download = Math.Round(x.Download * 1.0,2);
                                x.Upload = Math.Round(x.Upload * 1.0,2);
                                x.Total = Math.Round(x.Total * 1.0,2);
                                break;
                            case (int)BRARENEX.Common.BandWidthFormat.K:
                                x.Download = Math.Round(x.Download / 1024,2);
                                x.Upload = Math.Round(x.Upload / 1024,2);
                                x.Total = Math.Round(x.Total / 1024,2);
                                break;
                            case (int)BRARENEX.Common.BandWidthFormat.M:
                                x.Download = Math.Round(x.Download / 1048576,2);
                                x.Upload = Math.Round(x.Upload / 1048576,2);
                                x.Total = Math.Round(x.Total / 1048576,2);
                                break;
                            case (int)BRARENEX.Common.BandWidthFormat.G:
                                x.Download = Math.Round(x.Download / 1073741824,2);
                                x.Upload = Math.Round(x.Upload / 1073741824,2);
                                x.Total = Math.Round(x.Total / 1073741824,2);
                                break;
                            default:
                                x.Download = Math.Round(x.Download * 1.0, 2);
                                x.Upload = Math.Round(x.Upload * 1.0, 2);
                                x.Total = Math.Round(x.Total * 1.0, 2);
                                break;
                        }
                    });
                }
                // the panel reads the users as UsersList, their traffic in KB (usages are in bytes unless Format scales them), their plans' bandwidth in KB
                var limits = DiskBandwidthServicesTransaction.PlanLimits(uowScope, DiskBandwidthServicesTransaction.BandwidthResource);
                // TotalUsed is divided by 1024 only for Format None; K, M, G and unlisted formats
                // pass the already-scaled Total through. TotalAllocated takes the first limit
                // whose UserId matches, or 0 when none does, times 1024, so a Limit of 5 becomes
                // 5120.
                return new UsersUsageReportDto() { usersUsages = usages, UsersList = usages?.Select(u => new UserUsageReportDto { UserId = u.UserId, UserName = u.UserName, TotalUsed = graphSeachDetails.Format == (int)BRARENEX.Common.BandWidthFormat.None ? u.Total / 1024 : u.Total,
                    TotalAllocated = (limits.FirstOrDefault(l => l.UserId == u.UserId)?.Limit ?? 0) * 1024 }).ToList<UserUsageReportDto>(),
                    // every row carries the count of the users found before paging
                    TotalRecords = usages?.FirstOrDefault()?.TotalCount ?? 0 };
            }
        }
    }
}
