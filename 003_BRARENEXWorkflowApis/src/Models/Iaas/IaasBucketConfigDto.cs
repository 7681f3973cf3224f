/*
 * Data carriers for bucket settings, paged lists and searches of them, and parsed file chunks. The
 * bucket config derives monthly file names from the local clock, prefixing FileName with the
 * current or previous month as yyyyMM_, then adding ExtensionType or .csv.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasBucketConfigDto : StatusDto
    {
        public int IaasBucketConfigId { get; set; }

        [Required]
        public string BucketName { get; set; }

        public string AccountId { get; set; }

        [Required]
        public string AccessId { get; set; }

        [Required]
        public string SecretKey { get; set; }

        public string ExtensionType { get; set; }

        public string FileName { get; set; }

        public string DirectoryPath { get; set; }

        public string FileFullPath { get; set; }

        public string FilePathWithoutZip { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// Null parts concatenate as empty, so a missing DirectoryPath yields "/" plus FileName.
        /// </summary>
        public string FilePath { get { return DirectoryPath + "/" + FileName; } }

        /// <summary>
        /// Reads DateTime.Now on every access, so two reads around a month change can differ;
        /// FileName "usage" gives "yyyyMM_usage".
        /// </summary>
        public string CurrentMonthFileName { get { return DateTime.Now.ToString("yyyyMM") + "_" + FileName; } }

        /// <summary>
        /// AddMonths(-1) rolls the year back, so in January the prefix is the previous year's
        /// December.
        /// </summary>
        public string PrevMonthFileName { get { return DateTime.Now.AddMonths(-1).ToString("yyyyMM") + "_" + FileName; } }

        public string CurrentFileFullPath { get { return CurrentMonthFileName + ExtensionType; } }

        public string PrevFileFullPath { get { return PrevMonthFileName + ExtensionType; } }

        /// <summary>
        /// Always ".csv", whatever ExtensionType holds.
        /// </summary>
        public string CurrentFileFullPathWithoutZip { get { return CurrentMonthFileName + ".csv"; } }

        public string PrevFileFullPathWithoutZip { get { return PrevMonthFileName + ".csv"; } }
    }

    public class IaasBucketConfigsDto : StatusDto
    {
        public IList<IaasBucketConfigDto> IaasBucketConfig { get; set; }

        public int TotalRecords { get; set; }
    }

    public class IaasBucketConfigSearchDto : PaginationDto
    {
        public string BucketName { get; set; }
    }

    public class IaasBucketParserDto : StatusDto
    {
        public System.Data.DataTable chunkDataTable { get; set; }
        public decimal RoundingErrorCost { get; set; }
        public string TablePrefix { get; set; }
        public string TableName { get; set; }

        public string SourceName { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add without a null check.
        /// </summary>
        public IList<string> ChunkData { get; set; } = new List<string>();
    }
}
