// Stand-in for the SharePoint server provisioning agent, the farm's configuration: its web applications are the
// host's setting SharePointWebApplications ("name|url;…") and its site templates the host's setting
// SharePointWebTemplates ("name|title|lcid;…"); its languages are those of the templates. No SharePoint farm is
// reached.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;

namespace BRARENEX.Stubs.SharePointAgent
{
    public partial class SharePointAgentStandIn
    {
        #region Farm

        private static IEnumerable<string[]> Setting(string name)
        {
            return (ConfigurationManager.AppSettings[name] ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => entry.Split('|').Select(part => part.Trim()).ToArray());
        }

        private static List<SharePointWebTemplatePDto> Templates()
        {
            return Setting("SharePointWebTemplates").Where(parts => parts.Length == 3)
                .Select(parts => new SharePointWebTemplatePDto { Name = parts[0], Title = parts[1], Lcid = int.Parse(parts[2], CultureInfo.InvariantCulture) })
                .ToList();
        }

        public SharePointWebApplicationListPDto GetSharePointWebApplications(SharePointServerSettingsPDto sharePointSettingsPDto)
        {
            return new SharePointWebApplicationListPDto
            {
                WebApplications = Setting("SharePointWebApplications").Where(parts => parts.Length == 2)
                    .Select(parts => new SharePointWebApplicationPDto { Name = parts[0], Url = parts[1] }).ToList()
            };
        }

        public SharePointLocaleListPDto GetSharePointLocales(SharePointServerSettingsPDto sharePointSettingsPDto)
        {
            return new SharePointLocaleListPDto
            {
                Locales = Templates().Select(t => t.Lcid).Distinct().OrderBy(lcid => lcid)
                    .Select(lcid => new CultureInfo(lcid))
                    .Select(culture => new SharePointLocalePDto { Lcid = culture.LCID, Name = culture.Name, DisplayName = culture.EnglishName })
                    .ToList()
            };
        }

        public SharePointWebTemplateListPDto GetSharePointWebTemplates(SharePointLocalePDto locale)
        {
            return new SharePointWebTemplateListPDto
            {
                WebTemplates = Templates().Where(t => locale == null || locale.Lcid == 0 || t.Lcid == locale.Lcid).ToList()
            };
        }

        #endregion
    }
}
