using AutoMapper;
using DynamicExpresso;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlClient;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class QuotaReportTransaction : TransactionBase, IQuotaReportTransaction
    {
        #region Report Transactions
        /// <summary>
        /// Returns per-resource usage for the matching QuotaReport rows, together with every
        /// resource entry found in them, or null when no row matches. Without PageSize, usage is
        /// summed across all rows for each resource. With PageSize, usage is averaged, and only for
        /// the resource names listed in ResourcesNames. The search object is written to as well:
        /// its RecordsCount receives the number of matched rows.
        /// </summary>
        public QuotaReportDto GetQuotaReport(QuotaReportSearchDto quotaReportSeachDetails)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // A missing FromDate or ToDate leaves that side of the range open, and both bounds
                // are inclusive. UserId 0 means any user, so a search with no dates and UserId 0
                // returns every row.
                var quotaReportDetails = unitOfWork.Repository<QuotaReport>().Find(x => (!quotaReportSeachDetails.FromDate.HasValue || x.DateAdded >= quotaReportSeachDetails.FromDate.Value)
                                                                       && (!quotaReportSeachDetails.ToDate.HasValue || x.DateAdded <= quotaReportSeachDetails.ToDate.Value)
                                                                       && (quotaReportSeachDetails.UserId == 0 || x.UserId == quotaReportSeachDetails.UserId)
                                                                       );

                if (quotaReportDetails != null && quotaReportDetails.Any())
                {
                    // Written back onto the caller's search object. The paged result reads it
                    // again as RecordsCount.Value, so it has to be set before that return.
                    quotaReportSeachDetails.RecordsCount = quotaReportDetails.Count();

                    //--- For Dashboard, recent Activities
                    if (!quotaReportSeachDetails.PageSize.HasValue)
                    {
                        var customDataList = new List<CustomVisit>();
                        // Each row's QuotaData is a JSON array of QuotaResourceDto. Every kept
                        // entry becomes one CustomVisit stamped with the row's DateAdded, so a
                        // resource that appears on three reports gives three list items before
                        // grouping.
                        quotaReportDetails.ForEach(x =>
                        {
                            foreach (QuotaResourceDto record in Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuotaResourceDto>>(x.QuotaData))
                            {
                                // Branches, WorkflowUsers, EmailReports and ExportReports are left
                                // out of the visits list. They still reach ReportResources, which
                                // takes every entry.
                                if (record.ResourceName != ConstantHelper.QuotaResources.Branches && 
                                    record.ResourceName != ConstantHelper.QuotaResources.WorkflowUsers &&
                                    record.ResourceName != ConstantHelper.QuotaResources.EmailReports &&
                                    record.ResourceName != ConstantHelper.QuotaResources.ExportReports)
                                {
                                    // The UsedQty value is cast to int before it is summed.
                                    customDataList.Add(new CustomVisit
                                    {
                                        ResourceName = record.ResourceName,
                                        NoOfVisits = (int)record.UsedQty,
                                        LastUsedDate = x.DateAdded
                                    });
                                }
                            }
                        });

                        // Grouping by name sums the visits and keeps the latest date. For example,
                        // entries of 3 and 5 for one resource, on an earlier and a later report,
                        // become one item with NoOfVisits 8 and the later DateAdded. Items are
                        // ordered so that the most recently used resource comes first.
                        return new QuotaReportDto
                        {                            
                            CustomVisitsDict = customDataList.GroupBy(g => new { g.ResourceName }).Select(s => new
                            {
                                ResourceName = s.Key.ResourceName,
                                NoOfVisits = s.Sum(q => q.NoOfVisits),
                                LastUsedDate = s.Max(q => q.LastUsedDate)
                            }).Select(res => new CustomVisit
                            {
                                ResourceName = res.ResourceName,
                                NoOfVisits = res.NoOfVisits,
                                LastUsedDate = res.LastUsedDate
                            }).OrderByDescending(o => o.LastUsedDate).ToList(),
                            // each row's resource (a row for each resource a user holds) with what is allocated, sold on and used of it (the panel's quota pages and checks)
                            ReportResources = quotaReportDetails.SelectMany(x => Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuotaResourceDto>>(x.QuotaData) ?? new List<QuotaResourceDto>()).ToList()
                        };
                    }
                    //--- End Region

                    Dictionary<string, CustomVisit> customDict = new Dictionary<string, CustomVisit>();


                    // ResourcesNames is a comma-separated list. Empty parts are dropped, so "A,,B"
                    // gives A and B, but spaces are kept, so "A, B" gives "A" and " B". A null or
                    // empty string gives no headers and an empty CustomVisitsDict. Each name
                    // becomes a dictionary key at the Add below, so a name listed twice makes Add
                    // throw ArgumentException.
                    List<string> headers = (quotaReportSeachDetails.ResourcesNames ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    headers.ForEach(resourceName =>
                    {
                        // Keeps only the report rows whose JSON holds at least one entry for this
                        // resource with a non-zero UsedQty. Rows whose QuotaData deserializes to
                        // null are excluded.
                        var resourceRecords = quotaReportDetails.ToList().Where(x =>
                        {
                            var defaultData = Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuotaResourceDto>>(x.QuotaData);

                            if (defaultData != null)
                            {
                                var data = defaultData.Where(rec => rec.ResourceName == resourceName).Where(res => res.UsedQty != 0).ToList();

                                if(data != null && data.Any())
                                    return true;
                            }
                            return false;

                        }).ToList();

                        // Running total and date list for the current resource only. Both start
                        // empty again for each header.
                        int usedQuantity = 0;
                        var dateList = new List<string>();
                        resourceRecords.ForEach(z => {

                            // Each kept row's JSON is parsed a second time here to collect the
                            // amounts.
                            var defaultData = Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuotaResourceDto>>(z.QuotaData);

                            if (defaultData != null)
                            {
                                // Every matching entry in a row adds its UsedQty and one copy of
                                // the row's date. A row holding two entries for the same name
                                // therefore counts twice in the total but only once in
                                // resourceRecords.Count.
                                var data = defaultData.Where(rec => rec.ResourceName == resourceName && rec.UsedQty != 0 ).ToList();
                                if (data != null)
                                {
                                    data.ForEach(dat => {
                                        usedQuantity += (int)dat.UsedQty;
                                        // Dates are stored as strings in the default
                                        // DateTime.ToString format and parsed back when the
                                        // maximum is taken. Both steps use the current culture,
                                        // and that format leaves out fractions of a second.
                                        dateList.Add(z.DateAdded.ToString());
                                    });
                                }
                            }
                        });

                        // NoOfVisits is an integer average over the rows that used the resource,
                        // so rows with 4 and 5 give 9 / 2 = 4. A resource with no usage gets 0 and
                        // DateTime.UtcNow as its date, which puts it ahead of the used resources
                        // in the descending order below.
                        customDict.Add(resourceName, new CustomVisit {
                            ResourceName = resourceName,
                            NoOfVisits = resourceRecords.Count == 0 ? 0 : usedQuantity / resourceRecords.Count,
                            LastUsedDate = !dateList.Any() ? DateTime.UtcNow : dateList.Select(d => DateTime.Parse(d)).Max()
                        });
                    });

                    // RecodsCount carries the row count stored on the search object.
                    // CustomVisitsDict comes out with the newest LastUsedDate first.
                    // ReportResources again holds every entry of every matching row, not filtered
                    // by the headers.
                    return new QuotaReportDto
                    {                        
                        CustomVisitsDict = customDict.Select(res => customDict[res.Key]).ToList().OrderByDescending(o => o.LastUsedDate).ToList(),
                        ReportResources = quotaReportDetails.SelectMany(x => Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuotaResourceDto>>(x.QuotaData) ?? new List<QuotaResourceDto>()).ToList(),
                        RecodsCount = quotaReportSeachDetails.RecordsCount.Value
                    };
                }
            }

            // Reached when Find returns null or no rows.
            return null;
        }

        /// <summary>
        /// Returns, for one user, the consumed amount of each resource they hold a non-deleted
        /// quota for. It joins the user's UserQuota rows with the first table returned by
        /// GetConsumedQuota. Returns null when UserId has no value.
        /// </summary>
        public ConsumedQuotaReportDto GetConsumedQuotaReport(QuotaReportSearchDto quotaReportSeachDetails)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                if (quotaReportSeachDetails.UserId != null)
                {
                    // Four parameters are sent. SqlDbType.Date passes only the date part of
                    // FromDate and ToDate, and IsLast is sent as a bit.
                    SqlParameter[] arrParams = new SqlParameter[4];
                    arrParams[0] = new SqlParameter("@fromDate", SqlDbType.Date)
                    {
                        Value = quotaReportSeachDetails.FromDate
                    };
                    arrParams[1] = new SqlParameter("@toDate", SqlDbType.Date)
                    {
                        Value = quotaReportSeachDetails.ToDate
                    };
                    arrParams[2] = new SqlParameter("@userId", SqlDbType.Int)
                    {
                        Value = quotaReportSeachDetails.UserId
                    }; ;
                    arrParams[3] = new SqlParameter("@isLast", SqlDbType.Bit)
                    {
                        Value = quotaReportSeachDetails.IsLast
                    };

                    // ExecuteQuery runs the query named "GetConsumedQuota" and returns a DataSet.
                    // This method reads only Tables[0]. GetResourcesUsage makes the same call and
                    // reads Tables[1].
                    var ds = unitOfWork.ExecuteQuery("GetConsumedQuota", arrParams);

                    // Keeps only the requested user's non-deleted quotas, ordered by resource
                    // name.
                    var quotaReportDetails = unitOfWork.Repository<UserQuota>().Find(x => !x.IsDeleted && x.UserId == quotaReportSeachDetails.UserId).OrderBy(x => x.QuotaResource.QuotaResourceName);

                    // The join compares the resource Id, converted to a string, with the table's
                    // "Id" column read as a string. A resource missing from the table is dropped,
                    // and a resource matched by several table rows appears once for each of those
                    // rows.
                    var lqDx = from apiUserResource in quotaReportDetails
                               join consumedQuota in ds.Tables[0].AsEnumerable() on apiUserResource.QuotaResource.Id.ToString() equals consumedQuota.Field<string>("Id")
                               select new
                               {
                                   Id = apiUserResource.QuotaResource.Id.ToString(),
                                   Code = apiUserResource.QuotaResource.QuotaResourceCode,
                                   Name = apiUserResource.QuotaResource.QuotaResourceName,
                                   Used = consumedQuota["Used"] ?? 0
                               };

                    // lqDx is a deferred query, so each of the two Select calls below runs the
                    // join again. AppUsers lists the resources as unselected dropdown entries,
                    // with the resource Id as the value.
                    return new ConsumedQuotaReportDto()
                    {
                        AppUsers = lqDx.Select(x => new NDropDownDto
                        {
                            Id = x.Id,
                            Name = x.Name,
                            IsSelected = false
                        }).ToList(),
                        CustomVisitsDict = lqDx.Select(s => new CustomVisit
                        {
                            ResourceName = s.Name,
                            NoOfVisits = s.Code == ConstantHelper.QuotaResources.AppDays ? s.Used.ConvertToInt() + 1 : s.Used.ConvertToInt()
                        }).ToList()
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Returns allocated quantities per resource as parallel Headers and Values lists, using
        /// the same date and user filter as GetQuotaReport. Without PageSize, the values come from
        /// the row's fixed Allocated columns. With PageSize, they come from each row's
        /// AllocatedData JSON. Returns null when Find returns null or when the unpaged branch
        /// throws.
        /// </summary>
        public QuotaReportDto GetUserAllocatedResourcesReport(QuotaReportSearchDto quotaReportSeachDetails)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // Same filter rules as GetQuotaReport: a missing date leaves that bound open, and
                // UserId 0 means every user.
                var quotaReportDetails = unitOfWork.Repository<QuotaReport>().Find(x => (!quotaReportSeachDetails.FromDate.HasValue || x.DateAdded >= quotaReportSeachDetails.FromDate.Value)
                                                                       && (!quotaReportSeachDetails.ToDate.HasValue || x.DateAdded <= quotaReportSeachDetails.ToDate.Value)
                                                                       && (quotaReportSeachDetails.UserId == 0 || x.UserId == quotaReportSeachDetails.UserId)
                                                                       );

                if (quotaReportDetails != null)
                {
                    // The unpaged branch reads typed columns directly and also returns the
                    // resource entries. The paged branch parses JSON and returns only headers and
                    // values.
                    if (!quotaReportSeachDetails.PageSize.HasValue)
                    {
                        try
                        {
                            // Headers[i] names the series held in Values[i]. Each inner list holds
                            // one value per report row, in row order, and a null column is read as
                            // 0.
                            List<string> quotaHeaders = new List<string>();
                            List<List<int>> quotaValues = new List<List<int>>();

                            quotaHeaders.Add(ConstantHelper.QuotaResources.AppDays);
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedAppDays.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.OrderForms);
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedFormsQuota.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.Web2Forms);
                            // Web2Forms reads AllocatedFormsQuota, the same column as OrderForms,
                            // so these two series carry identical values.
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedFormsQuota.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.ExposedMails);
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedExposedEmail.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.FollowupPages);
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedFollowups.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.GloabalDatabases);
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedDataBases.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.HubDatabases);
                            // HubDatabases reads AllocatedDataBases, the same column as
                            // GloabalDatabases, so these two series match.
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedDataBases.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.Interfaces);
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedInterfaces.GetValueOrDefault()).ToList());

                            quotaHeaders.Add(ConstantHelper.QuotaResources.WorkflowUsers);
                            quotaValues.Add(quotaReportDetails.Select(x => x.AllocatedLoginUsers.GetValueOrDefault()).ToList());

                            // and every resource allocated to the user (those named only, when names are given)
                            var names = (quotaReportSeachDetails.ResourcesNames ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            // ReportResources keeps the QuotaData entries of all rows whose
                            // ResourceName exactly matches one of the comma-separated names. When
                            // no names are given, every entry is kept.
                            return new QuotaReportDto
                            {
                                Headers = quotaHeaders,
                                Values = quotaValues,
                                ReportResources = quotaReportDetails.SelectMany(x => Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuotaResourceDto>>(x.QuotaData) ?? new List<QuotaResourceDto>())
                                    .Where(r => names.Length == 0 || names.Contains(r.ResourceName)).ToList()
                            };
                        }
                        catch (Exception exp)
                        {

                        }
                        // Reached only when something inside the try throws, for example malformed
                        // QuotaData JSON. The exception is discarded and null is returned.
                        return null;
                    }
                    else
                    {
                        // Paged branch: one series per fixed resource name, keyed by that name.
                        var dictionary = new Dictionary<string, List<int>>();

                        // Twelve names, in this order. A dictionary's Keys and Values enumerate in
                        // matching order, so Headers[i] still pairs with Values[i] in the result.
                        List<string> headers = new List<string>
                         {
                             ConstantHelper.QuotaResources.AppDays,
                             ConstantHelper.QuotaResources.Branches,
                             ConstantHelper.QuotaResources.EmailReports,
                             ConstantHelper.QuotaResources.ExportReports,
                             ConstantHelper.QuotaResources.FollowupPages,
                             ConstantHelper.QuotaResources.GloabalDatabases,
                             ConstantHelper.QuotaResources.HubDatabases,
                             ConstantHelper.QuotaResources.Interfaces,
                             ConstantHelper.QuotaResources.OrderForms,
                             ConstantHelper.QuotaResources.WorkflowUsers,
                             ConstantHelper.QuotaResources.Web2Forms,
                             ConstantHelper.QuotaResources.ExposedMails
                         };

                        headers.ForEach(s =>
                        {
                            // For each report row, takes the AllocatedQty of the first entry named
                            // s in the AllocatedData JSON. The result is null when AllocatedData
                            // is null, when it deserializes to null, or when it has no such entry.
                            // The rows are listed again and their JSON parsed again once per
                            // header, twelve times in all.
                            List<int?> headerValues = quotaReportDetails.ToList().Select(transaction =>
                            {
                                if (transaction.AllocatedData != null)
                                {
                                    var defaultData = Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuotaResourceDto>>(transaction.AllocatedData);

                                    if (defaultData != null)
                                    {
                                        return defaultData.Where(rec => rec.ResourceName == s).Select(record => (int?)record.AllocatedQty).FirstOrDefault();
                                    }
                                }
                                return null;
                            }).ToList();

                            // Missing allocations become 0, so every series has exactly one value
                            // per report row.
                            dictionary.Add(s, headerValues.Select(v => v.GetValueOrDefault()).ToList());
                        });

                        if (quotaReportDetails != null && quotaReportDetails.Any())
                        {
                            // The count is written onto the caller's search object only. The
                            // returned DTO carries no count on this path.
                            quotaReportSeachDetails.RecordsCount = quotaReportDetails.Count();
                        }

                        // Only Headers and Values are filled here. ReportResources is left unset
                        // on the paged path.
                        return new QuotaReportDto
                        {
                            Headers = dictionary.Keys.ToList(),
                            Values = dictionary.Values.ToList()
                        };
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns daily resource usage taken from the second table of GetConsumedQuota. The
        /// per-date rows are grouped by date with column sums, and only the first date group is
        /// returned.
        /// </summary>
        public DailyResUsageReportDto GetResourcesUsage(QuotaUsageSearchDto quotaReportSeachDetails)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // Same four parameters as GetConsumedQuotaReport. The Date type keeps only the
                // date part of each bound.
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@fromDate", SqlDbType.Date)
                {
                    Value = quotaReportSeachDetails.FromDate
                };
                arrParams[1] = new SqlParameter("@toDate", SqlDbType.Date)
                {
                    Value = quotaReportSeachDetails.ToDate
                };
                arrParams[2] = new SqlParameter("@userId", SqlDbType.Int)
                {
                    Value = quotaReportSeachDetails.UserId
                }; ;
                arrParams[3] = new SqlParameter("@isLast", SqlDbType.Bit)
                {
                    Value = quotaReportSeachDetails.IsLast
                };

                // The same named query as in GetConsumedQuotaReport. Here its second result table
                // is the one read.
                var ds = unitOfWork.ExecuteQuery("GetConsumedQuota", arrParams);

                // Each row of Tables[1] becomes a DailyUsageDto. The eleven count columns go
                // through ConvertToInt and Date goes through ConvertToDateTimeString, so the
                // grouping below compares dates as strings.
                var q = from dt in ds.Tables[1].AsEnumerable()
                        select new DailyUsageDto
                        {
                            AppDays = dt["AppDays"].ConvertToInt(),
                            Branches = dt["Branches"].ConvertToInt(),
                            EmailReports = dt["EmailReports"].ConvertToInt(),
                            Date = dt["Date"].ConvertToDateTimeString(),
                            ExportReports = dt["ExportReports"].ConvertToInt(),
                            Web2Forms = dt["Web2Forms"].ConvertToInt(),
                            FollowupPages = dt["FollowupPages"].ConvertToInt(),
                            GloabalDatabases = dt["GloabalDatabases"].ConvertToInt(),
                            HubDatabases = dt["HubDatabases"].ConvertToInt(),
                            Interfaces = dt["Interfaces"].ConvertToInt(),
                            OrderForms = dt["OrderForms"].ConvertToInt(),
                            WorkflowUsers = dt["WorkflowUsers"].ConvertToInt()
                        };

                // Rows that share a Date string form one group. TotalData sums each column, so two
                // rows with AppDays 2 and 3 give AppDays 5. DailyDataList keeps copies of the
                // grouped rows.
                var w = from dt in q
                        group new DailyUsageDto
                        {
                            // Each grouped element is a fresh copy of the row's values, including
                            // its Date string.
                            AppDays = dt.AppDays,
                            Branches = dt.Branches,
                            EmailReports = dt.EmailReports,
                            ExportReports = dt.ExportReports,
                            Web2Forms = dt.Web2Forms,
                            FollowupPages = dt.FollowupPages,
                            GloabalDatabases = dt.GloabalDatabases,
                            HubDatabases = dt.HubDatabases,
                            Interfaces = dt.Interfaces,
                            OrderForms = dt.OrderForms,
                            WorkflowUsers = dt.WorkflowUsers,
                            Date = dt.Date
                        } by dt.Date into grps
                        select new DailyResUsageReportDto
                        {
                            TotalData = new DailyUsageDto
                            {
                                AppDays = grps.Sum(x => x.AppDays),
                                Branches = grps.Sum(x => x.Branches),
                                EmailReports = grps.Sum(x => x.EmailReports),
                                ExportReports = grps.Sum(x => x.ExportReports),
                                Web2Forms = grps.Sum(x => x.Web2Forms),
                                FollowupPages = grps.Sum(x => x.FollowupPages),
                                GloabalDatabases = grps.Sum(x => x.GloabalDatabases),
                                HubDatabases = grps.Sum(x => x.HubDatabases),
                                Interfaces = grps.Sum(x => x.Interfaces),
                                OrderForms = grps.Sum(x => x.OrderForms),
                                WorkflowUsers = grps.Sum(x => x.WorkflowUsers),
                                Date = grps.Key
                            },

                            DailyDataList = grps.ToList()
                        };

                // Groups appear in the order their first row occurs in the table, so this returns
                // the date that comes first there. First throws InvalidOperationException when
                // Tables[1] has no rows.
                return w.First();
            }
        }

        /// <summary>
        /// Returns four counts, each computed by its own query.
        /// </summary>
        public PanelStatsDto GetPanelStats(StatsSearchDto seachDetails)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // Querying a one-element array lets the four let clauses each run their Count once
                // and project the results together. UserType below 3 limits panel users, websites
                // (non-headquarters branches) and backend users to those user types.
                var query = from s in new[] { 1 }
                            let panelUsersCount = unitOfWork.Repository<ApiUser>().Find(x => x.UserType < 3 && !x.IsDeleted).Count()
                            let websitesCount = unitOfWork.Repository<Branch>().Find(x => !x.IsDeleted && !x.IsHeadQuarter && x.ApiUser.UserType < 3).Count()
                            let appsCount = unitOfWork.Repository<AppDetails>().Find(x => x.IsActive && !x.IsDeleted).Count()
                            let backendUsersCount = unitOfWork.Repository<LoginUser>().Find(x => !x.IsDeleted && x.IsActive && x.Branch.ApiUser.UserType < 3).Count()
                            select new
                            {
                                PanelUsersCount = panelUsersCount,
                                WebsitesCount = websitesCount,
                                AppsCount = appsCount,
                                BackendUsersCount = backendUsersCount
                            };

                // The single projected row is mapped to PanelStatsDto, and FirstOrDefault returns
                // it.
                return query.Select(x => new PanelStatsDto
                {
                    PanelUsersCount = x.PanelUsersCount,
                    WebsitesCount = x.WebsitesCount,
                    AppsCount = x.AppsCount,
                    BackendUsersCount = x.BackendUsersCount
                }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns two counts over non-headquarters, non-deleted branches.
        /// </summary>
        public UsersWebsitesStatsDto GetUsersWebsitesStats(StatsUserSearchDto seachDetails)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // The first count keeps a branch unless it has a login user that is deleted and
                // inactive while the branch's ApiUser is not deleted and has UserType below 3. The
                // ApiUser conditions sit inside Any, so they only narrow which login users exclude
                // a branch. The second count takes branches with at least one deleted, inactive
                // login user.
                var query = from s in new[] { 1 }
                            let totalWebsitesUsersCount = unitOfWork.Repository<Branch>().AsQueryable().Where(x => !x.IsDeleted && x.IsHeadQuarter == false && !x.LoginUsers.Any(y => y.IsDeleted == true && y.IsActive == false && !x.ApiUser.IsDeleted && x.ApiUser.UserType < 3)).Count()
                            let totalWebsitesUsersInActiveCount = unitOfWork.Repository<Branch>().AsQueryable().Where(x => x.IsHeadQuarter == false && x.IsDeleted == false && x.LoginUsers.Any(y => y.IsDeleted == true && y.IsActive == false)).Count()
                            select new
                            {
                                TotalWebsitesUsersCount = totalWebsitesUsersCount,
                                TotalWebsitesUsersInActiveCount = totalWebsitesUsersInActiveCount
                            };

                return query.Select(x => new UsersWebsitesStatsDto
                {
                    TotalWebsitesUsersCount = x.TotalWebsitesUsersCount,
                    TotalWebsitesUsersInActiveCount = x.TotalWebsitesUsersInActiveCount
                }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Compares a user's summed consumed quota with their number of non-headquarters,
        /// non-deleted branches, and reports Warning or Success with a message.
        /// </summary>
        public StatusDto IsResourcesQuantityUse(int userId)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // Sums ConsumedQuantity over the user's quotas whose AllowedQuantity is above 0,
                // treating null as 0. AllowedQuantity is projected, but only ConsumedQuantity
                // enters the sum.
                var quotaReportDetails = unitOfWork.Repository<UserQuota>().Find(x => x.UserId == userId && x.AllowedQuantity > 0)
                                                    .Select(x => new { ConsumedQuantity = x.ConsumedQuantity == null ? 0 : x.ConsumedQuantity, 
                                                        AllowedQuantity = x.AllowedQuantity == null ? 0 : x.AllowedQuantity }).ToList().Sum(c => c.ConsumedQuantity);

                // A null sum counts as 0.
                int overallConsumedResources = quotaReportDetails == null ? 0 : (int)quotaReportDetails;

                int branchesCount = unitOfWork.Repository<Branch>().Find(x => x.IsHeadQuarter == false && x.ApiUserId == userId && !x.IsDeleted).Count();

                // A sum of 0 or less is replaced by the branch count. The two figures are then
                // equal, so the status is Success whenever branches exist.
                overallConsumedResources = overallConsumedResources <= 0 ? branchesCount : overallConsumedResources;

                // Worked cases. A sum of 3 with 5 branches gives Warning, ReturnCode 5 and a
                // message showing 3 as allowed and 5 as consumed. A sum of 6 with 5 branches gives
                // Success and ReturnCode 5. A sum of 0 with 0 branches gives Success, ReturnCode 0
                // and the no-resource message.
                return new StatusDto
                {
                    ReturnCode = overallConsumedResources > 0 ? branchesCount : 0,
                    Status = overallConsumedResources > 0 && overallConsumedResources < branchesCount ? ConstantHelper.ActionStatus.Warning : ConstantHelper.ActionStatus.Success,
                    Message = overallConsumedResources > 0 && overallConsumedResources < branchesCount ? string.Format("Allowed resource quantity = <b>{0}</b>, consumed = <b>{1}</b>. Please increase quantity or remove websites.", overallConsumedResources, branchesCount) : overallConsumedResources == 0 && branchesCount == 0 ? "No resource allocated or there is no website associated with this account." : "You are good to add more websites."
                };
            }
        }

        #endregion

        #region Dynamic Reports
        /// <summary>
        /// Lists saved dynamic reports for one scope. It applies visibility, form, user, name and
        /// public filters, sorts the reports, optionally pages them, and returns them with a record
        /// count.
        /// </summary>
        public DynamicReportsListDto GetAllDynamicReports(DynamicReportsSearchDto searchDto)
        {
            // Opens the unit of work with the filter named DynamicReportFilter disabled.
            using (var unitOfWork = UnitOfWorkService.CreateWithDisabledFilters(FiltersNames.DynamicReportFilter))
            {
                var query = unitOfWork.Repository<DynamicReportLibrary>().Entities.Where(x => !x.IsDeleted && x.DynamicReportScopeId == (int)searchDto.ScopeId).AsQueryable<DynamicReportLibrary>();

                // With UserId 0, the list holds public reports plus the caller's own private ones.
                // With a UserId and INCLUDE mode, it also adds every report created by that
                // UserId. Any other combination of UserId and mode applies no visibility condition
                // at this step.
                if (searchDto.UserId == 0)
                {
                    query = query.Where(x => x.IsPublic == true || (x.IsPublic == false && x.CreatedBy == searchDto.LoginUserId));
                }
                else if (searchDto.UserId != 0 && searchDto.Mode == SearchModes.INCLUDE)
                {
                    query = query.Where(x => x.IsPublic == true || (x.IsPublic == false && x.CreatedBy == searchDto.LoginUserId) || x.CreatedBy == searchDto.UserId);
                }

                // For Form scope, with either of the two form report types, a report must have a
                // non-deleted database row for FormId and a non-deleted form element. These are
                // inner joins, so a report with two element rows appears twice.
                if (searchDto.ScopeId == DynamicReportScopes.Form)
                {
                    if (searchDto.ReportType == ReportTypes.FormMetaElements)
                    {
                        query = query
                                .InnerJoin(unitOfWork.Repository<DynamicReportDatabase>().Entities.Where(x => !x.IsDeleted).AsQueryable<DynamicReportDatabase>(), z => z.Id, d => d.DynamicReportId, (z, d) => new { DynamicReportDetail = z, DynamicReportDatabase = d })
                                .InnerJoin(unitOfWork.Repository<DynamicReportFormElement>().Entities.Where(x => !x.IsDeleted).AsQueryable<DynamicReportFormElement>(), z => z.DynamicReportDetail.Id, d => d.DynamicReportId, (z, d) => new { DynamicReportDetail = z.DynamicReportDetail, DynamicReportDatabase = z.DynamicReportDatabase, DynamicReportFormElement = d })
                                .Where(x => !x.DynamicReportDetail.IsDeleted && !x.DynamicReportDatabase.IsDeleted && !x.DynamicReportFormElement.IsDeleted && x.DynamicReportDetail.DynamicReportScopeId == (int)searchDto.ScopeId
                                        && x.DynamicReportDatabase.FormId == searchDto.FormId && x.DynamicReportDetail.ReportTypeId == (int)ReportTypes.FormMetaElements).Select(x => x.DynamicReportDetail);
                    }
                    else if (searchDto.ReportType == ReportTypes.FormUserElements)
                    {
                        query = query
                                .InnerJoin(unitOfWork.Repository<DynamicReportDatabase>().Entities.Where(x => !x.IsDeleted).AsQueryable<DynamicReportDatabase>(), z => z.Id, d => d.DynamicReportId, (z, d) => new { DynamicReportDetail = z, DynamicReportDatabase = d })
                                .InnerJoin(unitOfWork.Repository<DynamicReportFormElement>().Entities.Where(x => !x.IsDeleted).AsQueryable<DynamicReportFormElement>(), z => z.DynamicReportDetail.Id, d => d.DynamicReportId, (z, d) => new { DynamicReportDetail = z.DynamicReportDetail, DynamicReportDatabase = z.DynamicReportDatabase, DynamicReportFormElement = d })
                                .Where(x => !x.DynamicReportDetail.IsDeleted && !x.DynamicReportDatabase.IsDeleted && !x.DynamicReportFormElement.IsDeleted && x.DynamicReportDetail.DynamicReportScopeId == (int)searchDto.ScopeId
                                       && x.DynamicReportDatabase.FormId == searchDto.FormId && x.DynamicReportDetail.ReportTypeId == (int)ReportTypes.FormUserElements).Select(x => x.DynamicReportDetail);
                    }
                }

                // The count is taken here, before the FilterByUser, name and public conditions
                // below. SolutionId narrows only this count, not the listed reports.
                int? recordsCount = searchDto.SolutionId.HasValue ? query.Where(x => x.SolutionId == searchDto.SolutionId).Count() : query.Count();

                // With FilterByUser set, INCLUDE mode with a positive UserId applies the
                // visibility rule again. Otherwise only reports created by UserId remain, so
                // UserId 0 keeps reports whose CreatedBy is 0.
                if (searchDto.FilterByUser.HasValue)
                {
                    if (searchDto.UserId > 0 && searchDto.Mode == SearchModes.INCLUDE)
                    {
                        query = query.Where(x => x.IsPublic == true || (x.IsPublic == false && x.CreatedBy == searchDto.LoginUserId) || x.CreatedBy == searchDto.UserId);
                    }
                    else
                    {
                        query = query.Where(x => x.CreatedBy == searchDto.UserId);
                    }
                }

                // A substring match on the name, applied only in IN mode.
                if (searchDto.Mode == SearchModes.IN)
                    query = query.Where(x => x.Name.Contains(searchDto.SearchString));

                // Only IsPublic true adds a condition. False or null leaves private and public
                // reports alike.
                if (searchDto.IsPublic == true)
                    query = query.Where(x => x.IsPublic == searchDto.IsPublic);

                // Builds a sort path string. The two user-name columns map to "User.Name" and
                // "FilteredUser.Name"; any other column becomes "DynamicReportDetail." plus the
                // column name. The ascending or descending suffix constant is then appended,
                // chosen from SortDirection.
                query = query.OrderUsingSortExpression(searchDto.SortColumn == DynamicReportColumns.UserName ? "User.Name" +
                                                            (searchDto.SortDirection == ConstantHelper.SortDirections.Ascending ? DynamicReportColumns.OrderAscending : DynamicReportColumns.OrderDescending) :
                                                            searchDto.SortColumn == DynamicReportColumns.FilteredUserName ? "FilteredUser.Name" + (searchDto.SortDirection == ConstantHelper.SortDirections.Ascending ? DynamicReportColumns.OrderAscending : DynamicReportColumns.OrderDescending) 
                                                            : "DynamicReportDetail."+searchDto.SortColumn + (searchDto.SortDirection == ConstantHelper.SortDirections.Ascending ? DynamicReportColumns.OrderAscending : DynamicReportColumns.OrderDescending));

                IQueryable<DynamicReportsDto> reportsQuery;

                // A PageSize of 0 or below returns every report. Otherwise the same projection is
                // paged.
                if (searchDto.PageSize <= 0)
                {
                    // Left joins add the creator, the active form and the solution. The Where
                    // keeps rows whose joined creator is not deleted. A missing form or solution
                    // gives an empty name. Each report carries its filters, each with its owner's
                    // name.
                    reportsQuery = query
                    .LeftJoin(unitOfWork.Repository<ApiUser>().Find(x => x.IsDeleted == false).AsQueryable(), d => d.CreatedBy, c => c.Id, (d, c) => new { DynamicReportDetail = d, User = c })
                    .Where(x => x.User.IsDeleted == false)
                    .LeftJoin(unitOfWork.Repository<BRARENEX.DAL.Entities.Form>().Find(x => x.IsActive == true && x.IsDeleted == false).AsQueryable(), d => d.DynamicReportDetail.FormId, c => c.FormId, (d, c) => new { DynamicReportDetail = d.DynamicReportDetail, User = d.User, Form = c })
                    .LeftJoin(unitOfWork.Repository<Solution>().Find(x => x.IsDeleted == false).AsQueryable(), d => d.DynamicReportDetail.SolutionId, c => c.Id, (d, c) => new { DynamicReportDetail = d.DynamicReportDetail, User = d.User, Form = d.Form, Solution = c })
                    .Select(x => new DynamicReportsDto
                    {
                        Id = x.DynamicReportDetail.Id,
                        Name = x.DynamicReportDetail.Name,
                        IsPublic = x.DynamicReportDetail.IsPublic,
                        UserName = x.User.Name,
                        CreatedBy = x.User.Id,
                        ReportTypeId = x.DynamicReportDetail.ReportTypeId,
                        FormName = (x.Form == null ? "" : x.Form.Name),
                        SolutionName = (x.Solution == null ? "" : x.Solution.Title),
                        SortColumn = searchDto.SortColumn,
                        SortDirection = searchDto.SortDirection,
                        DynamicReportFilters = x.DynamicReportDetail.DynamicReportFilters.Select(y => new DynamicReportFilterDto
                        {
                            Id = y.Id,
                            Name = y.Name,
                            FilteredUserName = y.ApiUser.Name,
                            DynamicReportId = y.DynamicReportId,
                            DynamicReportFilterId = y.Id,
                            FilterCriteria = y.FilterCriteria,
                            CreatedBy = y.CreatedBy,
                            IsPublic = y.IsPublic
                        }).ToList()
                    });
                }
                else
                {
                    // PageIndex is used as a record offset, not a page number: PageIndex 20 with
                    // PageSize 10 returns the 21st to 30th rows. PageIndex must have a value on
                    // this path.
                    reportsQuery = query
                    .LeftJoin(unitOfWork.Repository<ApiUser>().Find(x => !x.IsDeleted).AsQueryable(), d => d.CreatedBy, c => c.Id, (d, c) => new { DynamicReportDetail = d, User = c })
                    .Where(x => x.User.IsDeleted == false)
                    .LeftJoin(unitOfWork.Repository<BRARENEX.DAL.Entities.Form>().Find(x => x.IsActive == true && x.IsDeleted == false).AsQueryable(), d => d.DynamicReportDetail.FormId, c => c.FormId, (d, c) => new { DynamicReportDetail = d.DynamicReportDetail, User = d.User, Form = c })
                    .LeftJoin(unitOfWork.Repository<Solution>().Find(x => x.IsDeleted == false).AsQueryable(), d => d.DynamicReportDetail.SolutionId, c => c.Id, (d, c) => new { DynamicReportDetail = d.DynamicReportDetail, User = d.User, Form = d.Form, Solution = c })
                    .Select(x => new DynamicReportsDto
                    {
                        Id = x.DynamicReportDetail.Id,
                        Name = x.DynamicReportDetail.Name,
                        IsPublic = x.DynamicReportDetail.IsPublic,
                        UserName = x.User.Name,
                        CreatedBy = x.User.Id,
                        ReportTypeId = x.DynamicReportDetail.ReportTypeId,
                        FormName = (x.Form == null ? "" : x.Form.Name),
                        SolutionName = (x.Solution == null ? "" : x.Solution.Title),
                        SortColumn = searchDto.SortColumn,
                        SortDirection = searchDto.SortDirection,
                        DynamicReportFilters = x.DynamicReportDetail.DynamicReportFilters.Select(y => new DynamicReportFilterDto
                        {
                            Id = y.Id,
                            Name = y.Name,
                            FilteredUserName = y.ApiUser.Name,
                            DynamicReportId = y.DynamicReportId,
                            DynamicReportFilterId = y.Id,
                            FilterCriteria = y.FilterCriteria,
                            CreatedBy = y.CreatedBy,
                            IsPublic = y.IsPublic
                        }).ToList()
                    }).Skip(searchDto.PageIndex.Value).Take(searchDto.PageSize);
                }

                // RecordCount is the earlier count, or 0 if it is null. The list itself runs when
                // reportsQuery.ToList executes.
                return new DynamicReportsListDto()
                {
                    SortOn = searchDto.SortColumn,
                    PageIndex = searchDto.PageIndex,
                    RecordCount = recordsCount.GetValueOrDefault(0),
                    PageSize = searchDto.PageSize,
                    DynamicReportsList = reportsQuery.ToList()
                };
            }
        }

        /// <summary>
        /// Soft-deletes one report filter and records who deleted it.
        /// </summary>
        public StatusDto DeleteDynamicReportFilter(int filterId, int apiUserId)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // A filter that is missing or already deleted gives the failure status rather than
                // an exception.
                if (unitOfWork.Repository<DynamicReportFilter>().Exists(x => x.Id == filterId && !x.IsDeleted))
                {
                    var filter = unitOfWork.Repository<DynamicReportFilter>().GetById(filterId);
                    // The row stays in the table, marked IsDeleted, with UpdatedBy set to the
                    // caller. SaveAllChanges writes the change.
                    filter.IsDeleted = true;
                    filter.UpdatedBy = apiUserId;
                    unitOfWork.Repository<DynamicReportFilter>().Update(filter);
                    unitOfWork.SaveAllChanges();

                    return new StatusDto()
                    {
                        Message = ConstantHelper.ResponseMessages.DeleteDynamicReportSuccessMessage,
                        ReturnCode = (int)ResponseCode.Success,
                        Status = ResponseCode.Success.ToString()
                    };
                }

                return new StatusDto()
                {
                    Message = ConstantHelper.ResponseMessages.DeleteDynamicReportFailMessage,
                    ReturnCode = (int)ResponseCode.Failure,
                    Status = ResponseCode.Failure.ToString()
                };
            }
        }

        /// <summary>
        /// Returns a saved report's name, visibility, type and, when one exists, its account
        /// element and account number. Returns null when the joins yield no rows.
        /// </summary>
        public DynamicReportsDto GetDynamicReportDetail(int reportId)
        {
            using (var unitOfWork = UnitOfWorkService.CreateWithDisabledFilters(FiltersNames.DynamicReportFilter))
            {
                // Repositories for the database and account element tables, used in the joins at
                // the end.
                var drd = unitOfWork.Repository<DynamicReportDatabase>();
                var dael = unitOfWork.Repository<DynamicReportAccountElement>();

                // Elements of the report, each matched to the Form named by the element's own
                // FormId.
                var formUserElementQuery = from form in unitOfWork.Repository<DynamicReportLibrary>().Entities.DefaultIfEmpty()
                                           from element in unitOfWork.Repository<DynamicReportFormElement>().Entities.DefaultIfEmpty()
                                           join form2 in unitOfWork.Repository<BRARENEX.DAL.Entities.Form>().Entities on element.FormId equals form2.FormId
                                           where form.Id == reportId && element.DynamicReportId == reportId
                                           select new
                                           {
                                               Id = element.Id,
                                               DynamicReportId = form.Id,
                                               DynamicReportName = form.Name,
                                               IsPublic = form.IsPublic,
                                               FormId = element.FormId,
                                               DbElementId = element.DbElementId,
                                               FormName = form2.Name,
                                               Caption = element.Caption,
                                               IsColumnInList = element.IsColumnInList,
                                               IsCriteriaExpression = element.IsCriteriaExpression,
                                               ReportTypeId = form.ReportTypeId
                                           };

                // Elements whose DbElementId points at a DynamicReportDatabase row, matched to
                // that row's form.
                var formMetaElementQuery = from form in unitOfWork.Repository<DynamicReportLibrary>().Entities.DefaultIfEmpty()
                                           from element in unitOfWork.Repository<DynamicReportFormElement>().Entities.DefaultIfEmpty()
                                           join formDb in unitOfWork.Repository<DynamicReportDatabase>().Entities on element.DbElementId equals formDb.Id
                                           join form2 in unitOfWork.Repository<BRARENEX.DAL.Entities.Form>().Entities on formDb.FormId equals form2.FormId
                                           where form.Id == reportId && element.DynamicReportId == reportId
                                           select new
                                           {
                                               Id = element.Id,
                                               DynamicReportId = form.Id,
                                               DynamicReportName = form.Name,
                                               IsPublic = form.IsPublic,
                                               FormId = formDb.FormId,
                                               DbElementId = formDb.Id,
                                               FormName = form2.Name,
                                               Caption = element.Caption,
                                               IsColumnInList = element.IsColumnInList,
                                               IsCriteriaExpression = element.IsCriteriaExpression,
                                               ReportTypeId = form.ReportTypeId
                                           };

                // Both element sets are merged, with Union dropping identical rows, and then
                // grouped per element and report.
                var elementQuery = from c in formMetaElementQuery
                            .Union(formUserElementQuery)
                                       group c by new { c.Id, c.DynamicReportId, c.DynamicReportName, c.IsPublic, c.ReportTypeId } into grp
                                       select new
                                       {
                                           Id = grp.Key.Id,
                                           DynamicReportId = grp.Key.DynamicReportId,
                                           DynamicReportName = grp.Key.DynamicReportName,
                                           IsPublic = grp.Key.IsPublic,
                                           DynamicReportTypeId = grp.Key.ReportTypeId,
                                           AdvDynamicReportDatabases = grp.Select(x => new AdvDynamicReportDatabaseDto
                                           {
                                               Id = x.DbElementId.GetValueOrDefault(),
                                               FormId = x.FormId.GetValueOrDefault(),
                                               FormName = x.FormName,
                                               AdvDynamicReportFormElements = grp.Select(y => new AdvDynamicReportFormElementDto
                                               {
                                                   Id = y.Id,
                                                   Caption = y.Caption,
                                                   FormId = y.FormId.GetValueOrDefault(),
                                                   FormName = y.FormName,
                                                   DbElementId = y.DbElementId.GetValueOrDefault(),
                                                   IsCriteriaExpression = y.IsCriteriaExpression.GetValueOrDefault(),
                                                   IsColumnInList = y.IsColumnInList.GetValueOrDefault(),
                                                   DynamicReportTypeId = y.ReportTypeId
                                               }).ToList()
                                           }).ToList()
                                       };

                // Adds the report's account element when one exists, and requires at least one
                // DynamicReportDatabase row for the report.
                var query = elementQuery
                .LeftJoin(dael, d => d.DynamicReportId, e => e.DynamicReportId, (d, e) => new { Form1 = d, DynamicReportAccountElement = e }).DefaultIfEmpty()
                .InnerJoin(drd, d => d.Form1.DynamicReportId, e => e.DynamicReportId, (d, e) => new { Form1 = d.Form1, DynamicReportAccountElement = d.DynamicReportAccountElement, DynamicReportDatabase = e });

                // Runs the query once. The name check below runs it a second time.
                var list = query.ToList();

                if (query != null && list.Any())
                {
                    if (query.Select(x => x.Form1.DynamicReportName).FirstOrDefault() != null)
                    {
                        // Only the first row is read. When it has an account element,
                        // DynamicReportId and AccountNo are taken from that element; otherwise
                        // DynamicReportId comes from the grouped report data.
                        if (list[0].DynamicReportAccountElement != null)
                        {
                            return new DynamicReportsDto
                            {
                                Id = list[0].Form1.Id,
                                DynamicReportId = list[0].DynamicReportAccountElement.DynamicReportId,
                                DynamicReportAccountElementId = list[0].DynamicReportAccountElement.Id,
                                Name = list[0].Form1.DynamicReportName,
                                IsPublic = list[0].Form1.IsPublic,
                                DynamicReportTypeId = list[0].Form1.DynamicReportTypeId,
                                AccountNo = list[0].DynamicReportAccountElement.AccountNo
                            };
                        }
                        else
                        {
                            return new DynamicReportsDto
                            {
                                Id = list[0].Form1.Id,
                                DynamicReportId = list[0].Form1.DynamicReportId,
                                Name = list[0].Form1.DynamicReportName,
                                IsPublic = list[0].Form1.IsPublic,
                                DynamicReportTypeId = list[0].Form1.DynamicReportTypeId
                            };
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs a saved report for a user and returns one string dictionary per output cell. The
        /// report is found by id, or by name when the id is 0 or less. With IsCriteriaExpression
        /// set, a criteria string first picks one account element and the cells are limited to it.
        /// Otherwise the listed cells are paged.
        /// </summary>
        public DynamicReporResultDto GetDynamicReportResult(DynamicReportResultSearchDto searchDto)

        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // the report the panel names
                searchDto.DynamicReportId = searchDto.DynamicReportId > 0 ? searchDto.DynamicReportId : unitOfWork.Repository<DynamicReportLibrary>().Entities.Where(x => !x.IsDeleted && x.Name == searchDto.DynamicReportName).Select(x => x.Id).FirstOrDefault();
                // A query over the single report with the resolved id, composed further below.
                var advDynamicReport = unitOfWork.Repository<DynamicReportLibrary>().Entities.Where(x => x.Id == searchDto.DynamicReportId);

                // Produces one row per combination of database row, form element, account element
                // and stored value. The left joins keep a report that has no elements or accounts.
                var query = advDynamicReport
                .InnerJoin(unitOfWork.Repository<DynamicReportDatabase>().Entities, d => d.Id, e => e.DynamicReportId, (d, e) => new { DynamicReportLibrary = d, DynamicReportDatabase = e })
                .LeftJoin(unitOfWork.Repository<DynamicReportFormElement>().Entities, d => d.DynamicReportDatabase.DynamicReportId, e => e.DynamicReportId, (d, e) => new { DynamicReportLibrary = d.DynamicReportLibrary, DynamicReportDatabase = d.DynamicReportDatabase, DynamicReportFormElement = e })
                .LeftJoin(unitOfWork.Repository<DynamicReportAccountElement>().Entities, d => d.DynamicReportLibrary.Id, e => e.DynamicReportId, (d, e) => new { DynamicReportLibrary = d.DynamicReportLibrary, DynamicReportDatabase = d.DynamicReportDatabase, DynamicReportFormElement = d.DynamicReportFormElement, DynamicReportAccountElement = e })
                .LeftJoin(unitOfWork.Repository<DynamicReportAccountElementValue>().Entities, d => d.DynamicReportFormElement.Id, e => e.DynamicReportFormElementId, (d, e) => new { DynamicReportLibrary = d.DynamicReportLibrary, DynamicReportDatabase = d.DynamicReportDatabase, DynamicReportFormElement = d.DynamicReportFormElement, DynamicReportAccountElement = d.DynamicReportAccountElement, DynamicReportAccountElementValue = e });

                // Adds the user's non-deleted element columns for each account element and
                // flattens every row into the shared column shape. ReportTypeId here holds the
                // database row's DynamicReportId.
                var dynamicReportColumn = query
                .LeftJoin(unitOfWork.Repository<DynamicReportElementColumn>().Entities.Where(x => !x.IsDeleted && x.UserId == searchDto.UserId), d => d.DynamicReportAccountElement.Id, e => e.DynamicReportAccountElementId, (d, e) => new { DynamicReport = d, DynamicReportColumn = e })
                .Select(x => new
                {
                    DynamicReportAccountElementId = x.DynamicReport.DynamicReportAccountElement.Id,
                    Id = x.DynamicReport.DynamicReportFormElement.Id,
                    RelatedId = x.DynamicReport.DynamicReportDatabase.Id,
                    DynamicReportId = x.DynamicReport.DynamicReportAccountElement.DynamicReportId,
                    AccountNo = x.DynamicReport.DynamicReportAccountElement.AccountNo,
                    FormId = x.DynamicReport.DynamicReportFormElement.FormId,
                    DbElementId = x.DynamicReport.DynamicReportFormElement.DbElementId,
                    Caption = x.DynamicReport != null ? x.DynamicReport.DynamicReportFormElement.Caption : x.DynamicReportColumn.Caption,
                    IsColumnInList = x.DynamicReport != null ? x.DynamicReport.DynamicReportFormElement.IsColumnInList : x.DynamicReportColumn.IsColumnInList,
                    IsCriteriaExpression = x.DynamicReport.DynamicReportFormElement.IsCriteriaExpression,
                    ReportTypeId = x.DynamicReport.DynamicReportDatabase.DynamicReportId
                });

                // The user's own element columns, matched on DynamicReportAccountElementId against
                // the requested report id. A column is kept when it is listed, or when it is a
                // criteria column with ColumnCriteria set.
                var drEleColumnQuery = unitOfWork.Repository<DynamicReportElementColumn>().Entities
               .Where(x => !x.IsDeleted && x.DynamicReportAccountElementId == searchDto.DynamicReportId && x.UserId == searchDto.UserId
               && (x.IsColumnInList == true || (x.IsCriteriaExpression == true && x.ColumnCriteria != null)))

               .Select(x => new
               {
                   DynamicReportAccountElementId = x.DynamicReportAccountElementId,
                   Id = x.Id,
                   RelatedId = x.DynamicReportAccountElementId,
                   DynamicReportId = x.DynamicReportAccountElement.DynamicReportId,
                   AccountNo = x.DynamicReportAccountElement.AccountNo,
                   FormId = x.FormId,
                   DbElementId = x.DynamicReportAccountElementId,
                   Caption = x.Caption,
                   IsColumnInList = x.IsColumnInList,
                   IsCriteriaExpression = x.IsCriteriaExpression,
                   ReportTypeId = x.DynamicReportId
               });

                // UnionAll keeps duplicates. Both projections must use the same member names and
                // types for the union to compile.
                var query1 = dynamicReportColumn
                .UnionAll(drEleColumnQuery);

                // Materialized once here. It is read only for the AccountNo returned in the
                // result.
                var list = query1.ToList();

                // Listed rows whose ReportTypeId is FormUserElements, or whose DbElementId is 0,
                // expand to one output per non-section control of their form. Controls are sorted
                // on whether their ElementId equals the column Id. Each output carries the
                // control's latest saved value with no FormDataId, or "N/A" when there is none or
                // it is empty.
                var query2 = from el1 in query1.Where(x => (x.ReportTypeId == (int)ReportTypes.FormUserElements || x.DbElementId == 0) && x.IsColumnInList == true)
                                                .Select(x => new
                                                {
                                                    IsUserElement = true,
                                                    RelatedId = x.RelatedId,
                                                    DynamicReportAccountElementId = x.DynamicReportAccountElementId,
                                                    Id = x.Id,
                                                    DynamicReportId = x.DynamicReportId,
                                                    AccountNo = x.AccountNo,
                                                    FormId = x.FormId,
                                                    DbElementId = x.DynamicReportAccountElementId,
                                                    Caption = x.Caption,
                                                    IsColumnInList = x.IsColumnInList
                                                })
                             from el2 in unitOfWork.Repository<FormUserControlElement>().Entities.Where(y => y.FormId == el1.FormId && y.ControlTypeId != (int)FormUserControlTypes.Sections).OrderBy(y => y.ElementId == el1.Id)
                             from a in unitOfWork.Repository<FormUserControlElementValue>().Entities.DefaultIfEmpty()
                             .Where(a => a.FormUserControlElementId == el2.Id && a.FormId == el1.FormId && a.FormDataId == null).OrderByDescending(a => a.ModifiedDate).Take(1)

                             select new
                             {
                                 IsUserElement = true,
                                 DynamicReportAccountElementId = el1.DynamicReportAccountElementId,
                                 Id = el1.Id,
                                 RelatedId = el1.RelatedId,
                                 DynamicReportId = el1.DynamicReportId,
                                 AccountNo = el1.AccountNo,
                                 FormId = el1.FormId,
                                 DbElementId = el2.ElementId,
                                 Caption = el2.Name,
                                 IsColumnInList = el1.IsColumnInList,
                                 UserValue = (a == null || a.ElementValue == "" ? "N/A" : a.ElementValue)
                             };

                // Columns of FormUserElements reports that are not shown in the list.
                var query4 = query1.Where(x => x.ReportTypeId == (int)ReportTypes.FormUserElements && x.IsColumnInList == false);

                // These become user-element cells with an empty UserValue, so they show "N/A".
                var query3 = query4
                             .Select(x => new
                             {
                                 IsUserElement = true,
                                 DynamicReportAccountElementId = x.DynamicReportAccountElementId,
                                 Id = x.Id,
                                 RelatedId = x.RelatedId,
                                 DynamicReportId = x.DynamicReportId,
                                 AccountNo = x.AccountNo,
                                 FormId = x.FormId,
                                 DbElementId = x.DynamicReportAccountElementId,
                                 Caption = x.Caption,
                                 IsColumnInList = x.IsColumnInList,
                                 UserValue = ""
                             });

                // Listed columns that reference a database element become non-user cells. Their
                // value is looked up per cell when the dictionaries are built.
                var query5 = query1.Where(x => x.DbElementId != 0 && x.IsColumnInList == true)
                             .Select(x => new
                             {
                                 IsUserElement = false,
                                 DynamicReportAccountElementId = x.DynamicReportAccountElementId,
                                 Id = x.Id,
                                 RelatedId = x.RelatedId,
                                 DynamicReportId = x.DynamicReportId,
                                 AccountNo = x.AccountNo,
                                 FormId = x.FormId,
                                 DbElementId = x.DynamicReportAccountElementId,
                                 Caption = x.Caption,
                                 IsColumnInList = x.IsColumnInList,
                                 UserValue = ""
                             });

                // Hidden columns of report types other than FormUserElements.
                var query6 = query1.Where(x => x.ReportTypeId != (int)ReportTypes.FormUserElements && x.IsColumnInList == false);

                // Of these, only rows with a non-zero DbElementId are kept, as non-user cells.
                var query8 = query6.Where(x => x.DbElementId != 0)
                             .Select(x => new
                             {
                                 IsUserElement = false,
                                 DynamicReportAccountElementId = x.DynamicReportAccountElementId,
                                 Id = x.Id,
                                 RelatedId = x.RelatedId,
                                 DynamicReportId = x.DynamicReportId,
                                 AccountNo = x.AccountNo,
                                 FormId = x.FormId,
                                 DbElementId = x.DynamicReportAccountElementId,
                                 Caption = x.Caption,
                                 IsColumnInList = x.IsColumnInList,
                                 UserValue = ""
                             });

                // FormUserElements columns with DbElementId 0, listed or not, become user-element
                // cells with an empty value. A listed one also appears expanded in query2.
                var query7 = query1.Where(x => x.ReportTypeId == (int)ReportTypes.FormUserElements && x.DbElementId == 0)
                             .Select(x => new
                             {
                                 IsUserElement = true,
                                 DynamicReportAccountElementId = x.DynamicReportAccountElementId,
                                 Id = x.Id,
                                 RelatedId = x.RelatedId,
                                 DynamicReportId = x.DynamicReportId,
                                 AccountNo = x.AccountNo,
                                 FormId = x.FormId,
                                 DbElementId = x.DynamicReportAccountElementId,
                                 Caption = x.Caption,
                                 IsColumnInList = x.IsColumnInList,
                                 UserValue = ""
                             });

                // Output order is: listed database columns, expanded user elements, hidden user
                // columns, zero-id user columns, then hidden database columns. A row can feed more
                // than one branch. Every branch except query2 sets DbElementId to
                // DynamicReportAccountElementId; query2 uses the control's ElementId.
                var query9 = query5.Concat(query2
                             .Concat(query3))
                             .Concat(query7.Concat(query8));

                Dictionary<string, string>[] dsd;

                // Counted on the base join, not on the cell rows. The paged branch reports it as
                // jtRecordCount.
                int totalRecordCount = query.Count();

                if (searchDto.IsCriteriaExpression)
                {
                    // The base rows are materialized so the compiled criteria can run against them
                    // in memory.
                    var dynamicOutput = query.ToList();
                    // The list's element type is the anonymous row type. The criteria can
                    // therefore reach its members, such as DynamicReportDatabase or
                    // DynamicReportAccountElement, through the parameter.
                    var itemType = dynamicOutput.GetType().GetGenericArguments()[0];

                    // the criteria read the rows and change none of them (reflection stays off, as the interpreter starts)
                    Interpreter interpret = new Interpreter().EnableAssignment(AssignmentOperators.None);

                    // Criteria is parsed as a bool expression over one parameter named i, for
                    // example "i.DynamicReportDatabase.Id > 0". A string that does not parse makes
                    // Parse throw.
                    Lambda criteria = interpret.Parse(searchDto.Criteria, typeof(bool), new Parameter("i", itemType));

                    Guid? accountNo = null;
                    int? dynamicReportAccountElementId = null;

                    // Each matching row overwrites the two values, so the last match in list order
                    // wins. If nothing matches, both values stay null.
                    foreach (var item in dynamicOutput)
                    {
                        if (!(bool)criteria.Invoke(item))
                            continue;

                        accountNo = item.DynamicReportAccountElement.AccountNo;
                        dynamicReportAccountElementId = item.DynamicReportAccountElement.Id;
                    }

                    // Keeps only the cells of the chosen account element and account number.
                    var filteredOutput = query9.Where(x => x.DynamicReportAccountElementId == dynamicReportAccountElementId && x.AccountNo == accountNo).ToList();

                    int totalRecordCount1 = filteredOutput.Count;

                    // The keys are: uuid for the account number, columnId for the column Id,
                    // dataid for the DbElementId, value for the cell text, and jtRecordCount for
                    // the filtered cell count, repeated on every dictionary.
                    dsd = filteredOutput.Select(s => {
                        var q = new Dictionary<string, string>();
                        q.Add("uuid", s.AccountNo.ToString());
                        q.Add("columnId", s.Id.ToString());
                        q.Add("dataid", s.DbElementId.ToString());
                        // User elements show their value, or "N/A" when it is empty. Other cells
                        // call GetGADBFormElementValue with the form, element, account and related
                        // id, using this same unit of work.
                        q.Add("value", (s.IsUserElement ? (s.UserValue != "" ? s.UserValue : "N/A") : (s.DbElementId != null ? GetGADBFormElementValue(s.FormId, s.DbElementId, s.AccountNo, s.RelatedId, unitOfWork) : "N/A")));
                        q.Add("jtRecordCount", totalRecordCount1.ToString());
                        return q;
                    }).ToArray();

                }
                else 
                {
                    // Keeps the listed columns and pages them by record offset, as in
                    // GetAllDynamicReports. PageIndex must have a value on this path.
                    var query10 = query9.Where(x => x.IsColumnInList == true && x.Caption.ToLower().Contains((!string.IsNullOrEmpty(x.Caption) ? x.Caption.ToLower() : ""))).Skip(searchDto.PageIndex.Value).Take(searchDto.PageSize);

                    // ToList runs the query before any per-cell value lookup. jtRecordCount here
                    // is the base join count, not the number of cells.
                    dsd = query10.ToList().Select(s => {
                        var q = new Dictionary<string, string>();
                        q.Add("uuid", s.AccountNo.ToString());
                        q.Add("columnId", s.Id.ToString());
                        q.Add("dataid", s.DbElementId.ToString());
                        q.Add("value", (s.IsUserElement ? (s.UserValue != "" ? s.UserValue : "N/A") : (s.DbElementId != null ? GetGADBFormElementValue(s.FormId, s.DbElementId, s.AccountNo, s.RelatedId, unitOfWork) : "N/A")));
                        q.Add("jtRecordCount", totalRecordCount.ToString());
                        return q;
                    }).ToArray();
                }

                // AccountNo comes from the first row of the union, or is empty when that union has
                // no rows.
                return new DynamicReporResultDto
                {
                    AccountNo = list.Count > 0 ? list[0].AccountNo.ToString() : "",
                    Data = dsd
                };
            }
        }

        /// <summary>
        /// Returns a report's columns for a user, with a counter for numbering the next custom
        /// column. Returns null when the report has no columns.
        /// </summary>
        public DynamicReportsColumnsDto GetDynamicReportColumns(int reportId, int userId)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // Form elements of the report with their form name, kept when listed or when not a
                // criteria column. The following inner join on Form drops elements that have no
                // matching form.
                var drfeQuery = from l in unitOfWork.Repository<DynamicReportLibrary>().Entities
                                from dr in unitOfWork.Repository<DynamicReportFormElement>().Entities.Where(x => x.DynamicReportId == l.Id).DefaultIfEmpty()
                                join frmName in unitOfWork.Repository<BRARENEX.DAL.Entities.Form>().Entities on dr.FormId equals frmName.FormId
                                where l.Id == reportId && !dr.IsDeleted && (dr.IsColumnInList == true || dr.IsCriteriaExpression == false)
                                select new
                                {
                                    Id = dr.Id,
                                    DynamicReportId = l.Id,
                                    DynamicReportName = l.Name,
                                    DbElementId = dr.DbElementId,
                                    FormId = dr.FormId,
                                    FormName = frmName.Name,
                                    Caption = dr.Caption,
                                    DynamicReportTypeId = l.ReportTypeId,
                                    IsCriteriaExpression = dr.IsCriteriaExpression,
                                    IsColumnInList = dr.IsColumnInList,
                                    CreatedBy = dr.CreatedBy
                                };

                // The user's own non-deleted element columns for this report id. They are kept
                // when listed, or when marked as not criteria and ColumnCriteria is set.
                var drecQuery = unitOfWork.Repository<DynamicReportElementColumn>().Entities
                               .Where(x => x.DynamicReportAccountElementId == reportId && x.UserId == userId && !x.IsDeleted
                               && (x.IsColumnInList == true || (x.IsCriteriaExpression == false && x.ColumnCriteria != null)))
                               .Select(x => new
                               {
                                   Id = x.Id,
                                   DynamicReportId = x.DynamicReportAccountElement.Id,
                                   DynamicReportName = x.DynamicReportAccountElement.DynamicReportLibrary.Name,
                                   DbElementId = x.DynamicReportAccountElementId,
                                   FormId = x.FormId,
                                   FormName = x.Form.Name,
                                   Caption = x.Caption,
                                   DynamicReportTypeId = x.DynamicReportAccountElement.DynamicReportLibrary.ReportTypeId,
                                   IsCriteriaExpression = x.IsCriteriaExpression,
                                   IsColumnInList = x.IsColumnInList,
                                   CreatedBy = x.UserId
                               });

                // Both sets are combined with duplicates kept. Each later ToList runs the combined
                // query again.
                var finalQuery = drfeQuery.UnionAll(drecQuery);

                // The counter starts at the number of listed columns whose caption contains
                // "Column".
                int customReportColumnCount = finalQuery.Where(x => x.IsColumnInList == true && x.Caption.Contains("Column")).Count();
                int lastNumber = customReportColumnCount;

                if (finalQuery != null && finalQuery.ToList().Any())
                {
                    string number;
                    // Only the user's listed FormUserElements columns with "Column" in the caption
                    // move the counter. If extractNumber returns "5" while the counter is 2, the
                    // counter becomes 6; a later "3" leaves it at 6. An empty result adds 1.
                    finalQuery.ToList().ForEach(c => {
                        if (c.IsColumnInList.GetValueOrDefault() && c.DynamicReportTypeId == (int)ReportTypes.FormUserElements && c.Caption.Contains("Column") && c.CreatedBy == userId)
                        {
                            number = extractNumber(c.Caption);
                            if (number != "")
                            {
                                if (lastNumber < number.ConvertToInt())
                                    lastNumber = number.ConvertToInt() + 1;
                            }
                            else
                            {
                                lastNumber = lastNumber + 1;
                            }

                        }
                    });
                    
                    // Id and ElementColumnId both carry the row Id. Null flags are read as false.
                    return new DynamicReportsColumnsDto
                    {
                        DynamicReportColumns = finalQuery.ToList().Select(x => new DynamicReportColumnsDto
                        {
                            Id = x.Id,
                            DynamicReportId = x.DynamicReportId,
                            ElementColumnId = x.Id,
                            DynamicReportName = x.DynamicReportName,
                            DbElementId = x.DbElementId,
                            FormId = x.FormId.GetValueOrDefault(),
                            FormName = x.FormName,
                            Caption = x.Caption,
                            DynamicReportTypeId = x.DynamicReportTypeId,
                            IsCriteriaExpression = x.IsCriteriaExpression.GetValueOrDefault(),
                            IsColumnInList = x.IsColumnInList.GetValueOrDefault()
                        })
                        .ToList(),
                        ReportColumnCounter = lastNumber
                    };
                }
            }

            return null;
        }              

        /// <summary>
        /// Adds a filter with its column operations and names it with the number that follows the
        /// previous filter's name. Returns filterDto filled with the new id and name.
        /// </summary>
        public DynamicReportFilterDto AddDynamicReportFilter(DynamicReportFilterDto filterDto)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                var dynamicFilter = unitOfWork.Repository<DynamicReportFilter>();
                // Saved first with a one-space name so the database assigns an Id, which the
                // operation rows and the rename both need.
                var newFilter = dynamicFilter.Add(new DynamicReportFilter
                {
                    Name = " ",
                    DynamicReportId = filterDto.DynamicReportId,
                    FilterCriteria = filterDto.FilterCriteria,
                    CreatedBy = filterDto.CreatedBy,
                    UpdatedBy = filterDto.CreatedBy,
                    IsPublic = filterDto.IsPublic
                });
                unitOfWork.SaveAllChanges();
                filterDto.DynamicReportFilterId = newFilter.Id;
                // the report's elements the filter works on
                foreach (var columnId in filterDto.CoulmnId ?? new List<int>())
                {
                    unitOfWork.Repository<DynamicReportFilterOperation>().Add(new DynamicReportFilterOperation { DynamicReportFilterId = newFilter.Id, DynamicReportFormElementId = columnId });
                }
                // Reads every filter of every report, newest Id first. No report or IsDeleted
                // condition applies, so numbering runs across all reports. filters[0] is taken as
                // the new filter and filters[1] as the one before it.
                var filters = unitOfWork.Repository<DynamicReportFilter>().Entities.Select(x => x).OrderByDescending(x => x.Id).ToList();
                int count;
                if (filters.Count > 0)
                {
                    bool finalValue;
                    int previousNumberFlag;
                    if (filters.Count == 1)
                    {
                        finalValue = false;
                        previousNumberFlag = 0;
                    }
                    else
                    {
                        var previous = filters[1].Name;
                        // A numeric previous name is continued, so "7" gives "8". A non-numeric
                        // previous name, such as the one-space initial name, or a lone filter
                        // gives "1".
                        finalValue = int.TryParse(previous, out previousNumberFlag);
                    }
                    int lastname = 0;
                    if (finalValue)
                    {
                        lastname = previousNumberFlag;
                    }
                    lastname++;
                    count = lastname;
                    filterDto.Name = count.ToString();
                    // Reloads the new row, sets its number name, and saves it together with the
                    // pending operation rows.
                    var filter = dynamicFilter.GetById(newFilter.Id);
                    filter.Name = filterDto.Name;
                    dynamicFilter.Update(filter);
                    unitOfWork.SaveAllChanges();

                }
            }

            return filterDto;
        }

        /// <summary>
        /// Updates an existing filter's criteria and visibility and always reports success after
        /// saving.
        /// </summary>
        public StatusDto UpdateDynamicReportFilter(DynamicReportFilterDto filterDto)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                var dynamicFilter = unitOfWork.Repository<DynamicReportFilter>();
                var filter = dynamicFilter.GetById(filterDto.Id);

                // A null Name or UpdatedBy keeps the stored value. FilterCriteria and IsPublic are
                // always replaced, even by null or false.
                filter.Name = filterDto.Name ?? filter.Name;
                filter.FilterCriteria = filterDto.FilterCriteria;
                filter.UpdatedBy = filterDto.UpdatedBy ?? filter.UpdatedBy;
                filter.IsPublic = filterDto.IsPublic;
                dynamicFilter.Update(filter);

                unitOfWork.SaveAllChanges();

                return new StatusDto()
                {
                    ReturnCode = ((int)ResponseCode.Success),
                    Message = "Report filter updated successfully",
                    Status = Models.Shared.ResponseCode.Success.ToString()
                };
            }
        }

        /// <summary>
        /// Returns the filters of a report that are visible to a user, together with what
        /// GetAvailableFilterColumns returns. Returns null if anything inside the try throws.
        /// </summary>
        public DynamicReportFilterListDto GetDynamicReportFilters(int reportId, int userId)
        {
            using (var unitOfWork = UnitOfWorkService.CreateWithDisabledFilters(FiltersNames.DynamicReportFilter))
            {

                // A filter is kept only if at least one of its operations points to a non-deleted
                // form element, because the join drops filters with no matching operation.
                // Visibility: public filters, or private ones created by userId.
                var query =
                          from filter in unitOfWork.Repository<DynamicReportFilter>().Entities.Where(c => c.IsDeleted == false)
                          from filterOp in unitOfWork.Repository<DynamicReportFilterOperation>().Entities.Where(c => c.DynamicReportFilterId == filter.Id).DefaultIfEmpty()
                          join field in unitOfWork.Repository<DynamicReportFormElement>().Entities.Where(c => c.IsDeleted == false) on filterOp.DynamicReportFormElementId equals field.Id
                          where filter.DynamicReportId == reportId
                          where filterOp.DynamicReportFormElementId == field.Id
                          where (filter.IsPublic == true || (filter.IsPublic == false && filter.CreatedBy == userId))

                          select new DynamicReportFilterDto
                          {
                              DynamicReportFilterId = filter.Id,
                              Name = filter.Name,
                              DynamicReportId = filter.DynamicReportId,
                              FilterCriteria = filter.FilterCriteria,
                              CreatedBy = filter.CreatedBy,
                              IsPublic = filter.IsPublic
                          };

                try
                {
                    return new DynamicReportFilterListDto
                    {
                        DynamicReportFilters = query.ToList().DistinctBy(x => x.DynamicReportFilterId).ToList(),
                        AvailableColumns = GetAvailableFilterColumns(reportId)

                    };
                }
                catch (Exception ex)
                {

                }

                // Reached when the query or the column lookup throws. The exception is dropped.
                return null;
            }
        }

        /// <summary>
        /// Returns one filter with its FilterCriteria replaced by the filter's own id as text.
        /// Returns null when the filter has no operation on an existing element, or when something
        /// throws.
        /// </summary>
        public DynamicReportFilterDto GetDynamicReportFilterOperations(int filterId)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                // One row per operation of the filter whose form element exists. Deleted filters
                // give no rows.
                var query =
                          from filter in unitOfWork.Repository<DynamicReportFilter>().Entities.Where(c => c.IsDeleted == false)
                          from filterOp in unitOfWork.Repository<DynamicReportFilterOperation>().Entities.Where(c => c.DynamicReportFilterId == filter.Id).DefaultIfEmpty()
                          from field in unitOfWork.Repository<DynamicReportFormElement>().Entities.Where(x => x.Id == filterOp.DynamicReportFormElementId)
                          where filter.Id == filterId
                          where filterOp.DynamicReportFormElementId == field.Id
                          select new DynamicReportFilterDto
                          {
                              Id = filter.Id,
                              Name = filter.Name,
                              DynamicReportId = filter.DynamicReportId,
                              FilterCriteria = filter.FilterCriteria,
                              CreatedBy = filter.CreatedBy,
                              IsPublic = filter.IsPublic
                          };

                try
                {
                    // The first row supplies the returned filter's fields.
                    var filterOperationDto = query.ToList().Select(x => new DynamicReportFilterDto
                    {
                        Id = x.Id,
                        Name = x.Name,
                        DynamicReportId = x.DynamicReportId,
                        FilterCriteria = x.FilterCriteria,
                        CreatedBy = x.CreatedBy,
                        IsPublic = x.IsPublic
                    }).FirstOrDefault();

                    if (filterOperationDto != null)
                    {
                        // Runs the query again and takes the first row's Id, which is the filter's
                        // own Id, so filter 12 gets FilterCriteria "12".
                        filterOperationDto.FilterCriteria = query.ToList().Select(x => x.Id.ToString()).ToArray()[0];

                        return filterOperationDto;
                    }
                }
                catch (Exception ex)
                {

                }

                // Reached when no row matched or an exception was caught and discarded.
                return null;
            }
        }
        #endregion
    }
}
