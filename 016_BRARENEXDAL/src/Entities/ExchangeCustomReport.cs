/*
 * Holds one Exchange server report as settable properties: ids and owner, command text,
 * parameters, target server, time window and result values. Callers fill every property
 * themselves, because MapData accepts a row without reading it.
 */
using System;
#region

using System.Data;
using BRARENEX.DAL.Core.Base;

#endregion

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Report for Exchange server
    /// </summary>
    public class ExchangeCustomReport : BusinessBaseObject
    {
        #region Properties & Fields

        public  int ReportId { get; set; }

        public  string ReportName { get; set; }

        public  int UserId { get; set; }
    
        public  string ExchangeCommand { get; set; }
    
        public  string ReportDescription { get; set; }

        public  int ServerRoleId { get; set; }

        public  string ParametersXML { get; set; }
        public  string ServerIp { get; set; }

        public  string ServerName { get; set; }

        #endregion
        public int CreatedBy { get; set; }
        public DateTime EndTime { get; set; }
        public bool IsActive { get; set; }
        public DateTime ReportDate { get; set; }
        public string ReportValue { get; set; }
        public string ReportX { get; set; }
        public string ReportY { get; set; }
        public string ReportZ { get; set; }
        public DateTime StartTime { get; set; }
        public int TotalRecords { get; set; }


        /// <summary>
        /// Returns true for any row, null included, without touching a property, so each value
        /// keeps its default (0, null, false, DateTime.MinValue) or what a caller set.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
