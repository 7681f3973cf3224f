/*
 * Declares SharePoint server calls that work either from connection settings or from a server role
 * id. They cover connectivity checks, web applications in both forms, locales and web templates.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePointServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISharePointServerTransaction
    {
        StatusDto CheckSharePointServerConnectivity(SharePointSettingsDto sharePointSettingsDto);

        /// <summary>
        /// This overload reads from the given settings; the next one reads by server role id.
        /// </summary>
        SharePointWebApplicationListDto GetSharePointWebApplications(SharePointSettingsDto sharePointSettingsDto);

        SharePointWebApplicationListDto GetSharePointWebApplications(int serverRoleId);

        SharePointLocaleListDto GetSharePointLocales(int serverRoleId);

        SharePointWebTemplateListDto GetSharePointWebTemplates(SharePointWebTemplateDto sharePointWebTemplateDto);
    }
}
