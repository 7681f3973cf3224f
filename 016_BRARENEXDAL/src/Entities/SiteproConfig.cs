using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Same shape as SpamExpertsConfig but without MXRecords.
    /// </summary>
    public class SiteproConfig : BusinessBaseObject
    {
        public int UserId { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsEnable { get; set; }
        public bool UseHostSettings { get; set; }
        /// <summary>
        /// Nullable, so the host-level state can be unset as well as true or false.
        /// </summary>
        public bool? IsHostEnable { set; get; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Delete { get; set; }
        public string SiteproDbName { get; set; }
        public string SiteproDbPassword { get; set; }
        public string SiteproDbUsername { get; set; }
        public int SiteproId { get; set; }
        public string SiteproName { get; set; }
        public string SiteproUrl { get; set; }
        public int TenantId { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime UpdatedOn { get; set; }
        public string UserPassword { get; set; }


        public override bool MapData(DataRow row)
        {

            return true;
        }

    }
}
