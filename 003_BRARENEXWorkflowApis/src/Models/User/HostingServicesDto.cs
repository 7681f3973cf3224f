/*
 * Hosting services answer: a list of services plus a record count, with StatusDto's status fields
 * inherited.
 */
using System.Collections.Generic;

using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class HostingServicesDto : StatusDto
    {
        public IList<HostingServiceDto> HostingServices { set; get; }
        public int TotalRecords
        {
            set;
            get;
        }

    }
}
