/*
 * Reports website creation as a status with a list of failed component names; the empty
 * constructor leaves FailedComponents null until it is assigned.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;


namespace BRARENEX.Web.Models.Website
{
    public class WebsiteCreationReportModel : StatusModel
    {
        public WebsiteCreationReportModel()
        {

        }              
        public List<FailedComponentsModel> FailedComponents { get; set; }


    }
    public class FailedComponentsModel
    {

        public string ComponentName { get; set; }

    }
}
