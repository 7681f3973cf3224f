/*
 * Carries the error log list's filters (date, message text, incident id and user name) together
 * with the paging and sorting inherited from PaginationModel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.ErrorLog
{
    public class ErrorLogsSearchModel : PaginationModel
    {
        [Display(Name = "Date")]
        public DateTime DateAdded { get; set; }
        public string ExceptionMsg { get; set; }
        public string IncidentId { get; set; }
        public string UserName { get; set; }
    }
}
