using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Amazon.EndPoints
{
    /// <summary>
    /// A client of the organizations' Office 365 tenants that a transaction opens for one call: it reaches the tenant
    /// through the Office 365 endpoint of the organization's role (EndpointsTransaction).
    /// </summary>
    public class Client : IDisposable
    {
        private readonly IEndpointsTransaction _endpoints = new EndpointsTransaction();

        /// <summary>
        /// The SharePoint Online site templates of the organization's tenant in the language asked.
        /// </summary>
        public SharePointOnlineWebTemplateListDto GetWebTemplates(SharePointGetWebTemplateDto webTemplateDto)
        {
            var templates = _endpoints.GetOffice365SharePointWebTemplates(webTemplateDto.OrganizationId, webTemplateDto.Lcid);
            return new SharePointOnlineWebTemplateListDto
            {
                IsSuccess = true,
                SharePointWebTemplates = (templates?.Templates ?? new List<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplatePDto>())
                    .Select(t => new SharePointOnlineWebTemplateDto { IsSuccess = true, TemplateId = t.TemplateId, Name = t.Name, Lcid = t.Lcid }).ToList()
            };
        }

        /// <summary>
        /// Removes the user from the organization's site of the SharePoint id given.
        /// </summary>
        public void RemoveOffice365SharePointSiteUser(UpdateOffice365SharePointSiteUserDto siteUser)
        {
            SharePointSite site;
            using (var scope = new UnitOfWorkScope())
            {
                site = scope.Repository<SharePointSite>().FirstOrDefault(s => s.OrganizationId == siteUser.OrganizationId && s.SiteId == siteUser.SharePointUser.SiteId);
            }
            if (site != null)
                _endpoints.DeleteOffice365SharePointUser(siteUser.OrganizationId, site.SiteUrl, siteUser.SharePointUser.UserLoginName);
        }

        public void Dispose()
        {
            (_endpoints as IDisposable)?.Dispose();
        }
    }
}
