/*
 * Records and reports disk space usage per API user, along with counts of that user's import and
 * transcode jobs. AddDiskUsage keeps one DiskUsageReport row per user, updating it in place when
 * it exists. DiskUsageReport reads that row for one user, and DiskUsageUsersList reads it for a
 * user and the users whose owner they are. In both reports, jobs whose flavour equals the
 * configured import flavour count as video and the rest count as image. Each public method opens
 * its own UnitOfWorkScope, and a user has no report until AddDiskUsage has written their row.
 */
using AutoMapper;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.DataContext;
using BRARENEX.Workflow.Apis.DefaultConfigurations;
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;
using BRARENEX.Workflow.Apis.Models.DiskUsage;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class DiskUsageTransaction : TransactionBase, IDiskUsageTransaction
    {
        /// <summary>
        /// Maps the per-user usage rows onto UsersUsageDto by member name; the counts it has no
        /// source for are set after the map.
        /// </summary>
        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.ValidateInlineMaps = false).CreateMapper();

        private void GetReport()
        {

        }

        /// <summary>
        /// Upserts the user's usage row and returns the input with the row id filled in.
        /// </summary>
        public DiskUsageInputDto AddDiskUsage(DiskUsageInputDto diskUsageInput)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // Find looks up by primary key; an unknown user raises a WorkflowException,
                    // which the catch rethrows.
                    var dbUser = scope.CreateRepository<DAL.HCBizContext, APIUser>().Find(diskUsageInput.ApiUserId);
                    if (dbUser == null)
                    {
                        throw new WorkflowException(ExceptionMessage.UserNotExist);
                    }
                    var dbDiskUsageReport = scope.CreateRepository<DAL.HCBizContext, DiskUsageReport>();
                    // The first row for the user is updated rather than adding another, so
                    // repeated calls leave one row per user.
                    var diskUsageUser = dbDiskUsageReport.FirstOrDefault(a => a.APIUserId == diskUsageInput.ApiUserId);
                    if (diskUsageUser != null)
                    {
                        diskUsageUser.DiskSpaceUsed = diskUsageInput.DiskSpaceUsed;
                        // CreatedDate is overwritten with each reported usage date, so it holds
                        // the latest report's date.
                        diskUsageUser.CreatedDate = diskUsageInput.UsageDate;
                        dbDiskUsageReport.Update(diskUsageUser);
                    }
                    else
                    {
                        var dbDiskUsagerpt = new DiskUsageReport() { APIUserId = diskUsageInput.ApiUserId, DiskSpaceUsed = diskUsageInput.DiskSpaceUsed, CreatedDate = diskUsageInput.UsageDate };
                        dbDiskUsageReport.Insert(dbDiskUsagerpt);
                    }

                    scope.SaveChanges();
                    // Only an updated row's id is copied back; when a new row was inserted, the
                    // returned id stays 0.
                    diskUsageInput.DiskUsageReportId = diskUsageUser != null ? diskUsageUser.DiskUsageReportId : 0;
                    return diskUsageInput;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one user's totals; it throws when the user or their usage row is missing.
        /// </summary>
        public DiskUsageReportDto DiskUsageReport(UsageSearchDto graphSeachDetails)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // The setting must parse as a GUID, or the Guid constructor throws a
                    // FormatException before any query runs.
                    var importFlavourId = new Guid(AppSettings.ImportFlavourId);
                    var dbUser = scope.CreateRepository<DAL.HCBizContext, APIUser>().Find(graphSeachDetails.ApiUserId);
                    if (dbUser == null)
                    {
                        throw new WorkflowException(ExceptionMessage.UserNotExist);
                    }

                    var disUsageReport = new DiskUsageReportDto();

                    var rptDiskSize = scope.CreateRepository<DAL.HCBizContext, DiskUsageReport>();
                    // The user's stored usage row supplies TotalDiskSize; without one the report
                    // throws UserDiskUsageReportNotFound instead of returning zeros.
                    var dbBandWidthSize = rptDiskSize.FirstOrDefault(a => a.APIUserId == graphSeachDetails.ApiUserId);
                    if (dbBandWidthSize == null)
                    {
                        throw new WorkflowException(ExceptionMessage.UserDiskUsageReportNotFound);
                    }

                    var dbImportReport = scope.CreateRepository<DAL.HCBizContext, ImportReport>();
                    int totalUploads = dbImportReport.FindBy(a => a.APIUserId == graphSeachDetails.ApiUserId).Count();
                    // Groups the user's imports by flavour id so that the import-flavour group's
                    // size can be read off as the video count.
                    var imports = from des in dbImportReport.AsQueryable()
                                  where des.APIUserId == graphSeachDetails.ApiUserId
                                  group des by des.jobflavourid
                                  into grp
                                  select new { JobGroupCount = grp.Key, Count = grp.Count() };
                    // FirstOrDefault on an int gives 0 when the user has no import-flavour jobs.
                    // For example, 10 imports with 4 in that flavour give VideoUploads 4 and
                    // ImageUploads 6.
                    int videoUploads = imports.Where(a => a.JobGroupCount == importFlavourId).Select(a => a.Count).FirstOrDefault();

                    var dbTranscodeReport = scope.CreateRepository<DAL.HCBizContext, TranscodeReport>();
                    var transcodes = from des in dbTranscodeReport.AsQueryable()
                                     where des.APIUserId == graphSeachDetails.ApiUserId
                                     group des by des.jobflavourid
                                     into grp
                                     select new { JobGroupCount = grp.Key, Count = grp.Count() };

                    // The sum is taken over int? so that a user with no transcodes yields null,
                    // and therefore 0, rather than a failed sum over an empty set in the database
                    // query.
                    int totalTranscodes = transcodes.Select(a => (int?)a.Count).Sum() ?? 0;
                    int videoTranscodes = transcodes.Where(a => a.JobGroupCount == importFlavourId).Select(a => a.Count).FirstOrDefault();

                    disUsageReport.TotalDiskSize = dbBandWidthSize.DiskSpaceUsed;
                    disUsageReport.TotalUploads = totalUploads;
                    // Image counts are derived by subtraction, so every flavour other than the
                    // import flavour counts as image.
                    disUsageReport.ImageUploads = totalUploads - videoUploads;
                    disUsageReport.VideoUploads = videoUploads;
                    disUsageReport.TotalTranscodes = totalTranscodes;
                    disUsageReport.ImageTranscodes = totalTranscodes - videoTranscodes;
                    disUsageReport.VideoTranscodes = videoTranscodes;
                    // the space of the user's websites and databases as last measured (bytes), for the panel's graph
                    disUsageReport.DiskReport = new List<DiskUsageDto>
                    {
                        new DiskUsageDto { Label = "Websites", Value = scope.Repository<DAL.Entities.Website>().FindBy(w => w.OwnerId == graphSeachDetails.ApiUserId).Sum(w => w.DiskUsage) },
                        new DiskUsageDto { Label = "Databases", Value = (double)scope.Repository<DAL.Entities.Database>().FindBy(d => !d.DeleteFlag && d.OwnerId == graphSeachDetails.ApiUserId).Sum(d => d.DiskSpaceUsage) * 1024 * 1024 }
                    };
                    return disUsageReport;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists usage for the given user and for the users they own, optionally narrowed by search
        /// text. Each entry carries upload and transcode splits and plan limits.
        /// </summary>
        public UsersUsageReportDto DiskUsageUsersList(UsersUsageSearchDto graphSeachDetails)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var importFlavourId = new Guid(AppSettings.ImportFlavourId);
                    // A zero user id is rejected with the not-found message before any query runs.
                    if (graphSeachDetails.ApiUserId == 0)
                    {
                        throw new WorkflowException(ExceptionMessage.UserDiskUsageReportNotFound);
                    }
                    
                    // Both job sets are kept as queries here; imports are loaded once for all
                    // listed users, while transcodes are queried again for each user.
                    var dbImportReport = scope.CreateRepository<DAL.HCBizContext, ImportReport>().AsQueryable();
                    var dbTranscodeReport = scope.CreateRepository<DAL.HCBizContext, TranscodeReport>().AsQueryable();
                    var rptDiskSize = scope.CreateRepository<DAL.HCBizContext, DiskUsageReport>();
                    // The user's row and its customers' rows; rows whose API user is soft-deleted are left out.
                    var dbDiskUsage = rptDiskSize.FindBy(a => (a.APIUserId == graphSeachDetails.ApiUserId || a.APIUser.OwnerId == graphSeachDetails.ApiUserId) && !a.APIUser.IsDeleted);

                    // Type must equal the text exactly, while first name, last name and email only
                    // need to contain it.
                    if (!string.IsNullOrEmpty(graphSeachDetails.SearchText))
                    {                       
                       dbDiskUsage = dbDiskUsage.Where(a => (a.APIUser.Type == graphSeachDetails.SearchText || a.APIUser.Firstname.Contains(graphSeachDetails.SearchText)
                                            || a.APIUser.Lastname.Contains(graphSeachDetails.SearchText) || a.APIUser.Email.Contains(graphSeachDetails.SearchText)));
                    }
                    // ToList runs the filtered query; each element holds the id, the type as
                    // APIName, and the space used.
                    var usagreport = dbDiskUsage.Select(d => new  {
                        APIUserId = d.APIUserId,
                        APIName = d.APIUser.Type,
                        DiskSpaceUsed = d.DiskSpaceUsed
                    }).ToList();

                    var apiIdsList = usagreport.Select(a => a.APIUserId).ToList();
                    // Loads the imports of every listed user in one query, so that the per-user
                    // counts below run in memory.
                    var importReport = dbImportReport.Where(a => apiIdsList.Contains(a.APIUserId)).ToList();

                    var diskUsageUserList = new UsersUsageReportDto()
                    {
                        DiskUsageUserList = new List<UsersUsageDto>()
                    };
                    foreach (var item in usagreport)
                    {
                        var users = new UsersUsageDto();
                        Mapper.Map(item, users);

                        // Filters the in-memory imports for this user; the video and image split
                        // then follows the same rule as the single-user report.
                        int totalUploads = importReport.Where(a => a.APIUserId == item.APIUserId).Count();
                        var imports = from des in importReport.Where(a => a.APIUserId == item.APIUserId) 
                                      group des by des.jobflavourid
                                      into grp
                                      select new { JobGroupCount = grp.Key, Count = grp.Count() };
                        int videoUploads = imports.Where(a => a.JobGroupCount == importFlavourId).Select(a => a.Count).FirstOrDefault();


                        // Because dbTranscodeReport is still a query, this grouping and the two
                        // reads below go to the database once per listed user.
                        var transcodes = from des in dbTranscodeReport.Where(a => a.APIUserId == item.APIUserId)
                                         group des by des.jobflavourid
                                         into grp
                                         select new { JobGroupCount = grp.Key, Count = grp.Count() };

                        // As in the single-user report, the nullable sum turns a user with no
                        // transcodes into 0.
                        int totalTranscodes = transcodes.Select(a => (int?)a.Count).Sum() ?? 0;
                        int videoTranscodes = transcodes.Where(a => a.JobGroupCount == importFlavourId).Select(a => a.Count).FirstOrDefault();

                        users.TotalUploads = totalUploads;
                        users.VideoUploads = videoUploads;
                        users.ImageUploads = totalUploads - videoUploads;
                        users.TotalTranscodes = totalTranscodes;
                        users.ImageTranscodes = totalTranscodes - videoTranscodes;
                        users.VideoTranscodes = videoTranscodes;

                        diskUsageUserList.DiskUsageUserList.Add(users);
                    }

                    // Runs the filter a second time as a count; no paging is applied, so the count
                    // matches the users listed above.
                    diskUsageUserList.TotalRecords = dbDiskUsage.Count();
                    // the panel reads the users as UsersList, their space used and their plans' disk space in KB
                    var limits = DiskBandwidthServicesTransaction.PlanLimits(scope, DiskBandwidthServicesTransaction.DiskSpaceResource);
                    // A user's allocation is the first plan limit found for them, times 1024, and
                    // 0 when none is found. For example, a limit of 5 gives 5120.
                    diskUsageUserList.UsersList = diskUsageUserList.DiskUsageUserList.Select(u => new UserUsageReportDto { UserId = u.APIUserId, UserName = u.APIName, TotalUsed = u.DiskSpaceUsed / 1024,
                        TotalAllocated = (limits.FirstOrDefault(l => l.UserId == u.APIUserId)?.Limit ?? 0) * 1024 }).ToList<UserUsageReportDto>();
                    return diskUsageUserList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
