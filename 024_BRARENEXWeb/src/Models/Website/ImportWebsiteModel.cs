/*
 * Carries the data for a website import request: an owner, a provider name and the chosen website
 * names. The provider name and website names are marked required with localized messages. It also
 * holds a server role and a list of per-site import entries.
 */
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class ImportWebsiteModel : TemplateModel
    {
        public int OwnerId { get; set; }

        [LocalizedRequired("importdatabase", "JS4")]
        public string ProviderName { get; set; }

        public int WebsitesCount { get; set; }

        public IList<WebsiteToImportModel> WebsitesToImport { get; set; }

        [LocalizedRequired("importdatabase", "JS3")]
        public IList<string> ImportedWebsites { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Defaults to true; UserName's RequiredIf attribute is keyed on this flag.
        /// </summary>
        public bool CreateForMe { get; set; } = true;

        [RequiredIf("CreateForMe", "0", "database-users", "JS7")]
        public string UserName { get; set; }
    }
}
