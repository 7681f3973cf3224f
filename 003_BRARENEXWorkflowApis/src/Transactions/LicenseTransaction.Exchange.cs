using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.License;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the licence service says of the Exchange servers and an organization's services; a refusal holds no server and an expired Exchange service.
    /// </summary>
    public partial class LicenseTransaction
    {
        public Dictionary<string, string> GetServerLicenseCheckDict(string platform)
        {
            var answer = Ask<ServerLicenseCheckDto>("server-check", new { Platform = platform });
            return answer.IsSuccess && answer.Servers != null ? answer.Servers : new Dictionary<string, string>();
        }

        public ServerResourceLicenseDto CheckAvailableServerResource(int organizationId, int resourceId)
        {
            var answer = Ask<ServerResourceLicenseDto>("server-resource", new { OrganizationId = organizationId, ResourceId = resourceId });
            return answer.IsSuccess ? answer : new ServerResourceLicenseDto { Message = answer.ErrorDesc ?? answer.Message };
        }

        public List<OrgResourceServiceDto> GetOrgResourceServices(int organizationId, int apiUserId)
        {
            var answer = Ask<OrgResourceServicesDto>("org-services", new { OrganizationId = organizationId, UserId = apiUserId });
            if (!answer.IsSuccess)
                return new List<OrgResourceServiceDto> { new OrgResourceServiceDto { ServiceResource = "exchange", Status = (int)Models.Skype.Constants.LicenseStatus.Expired } };
            return answer.Services ?? new List<OrgResourceServiceDto>();
        }
    }
}
