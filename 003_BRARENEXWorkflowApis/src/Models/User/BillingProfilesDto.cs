/*
 * Wraps a list of billing profiles with a record count and the status members inherited from
 * StatusDto, for use as a response body.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class BillingProfilesDto : StatusDto
    {
        public IList<BillingProfileDto> BillingProfiles { get; set; }
        public int TotalRecords { get; set; }
    }
}
