/*
 * Groups the address entries of one public folder, each with its own primary flag and action code,
 * with the folder's display name, mail domain, organization identifiers and the status members
 * inherited from StatusModel.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Web.Models.Shared;
    using System.Web;

    public class ExchangePublicFolderEmailAddressesModel : StatusModel
    {
        #region Public Properties

        public IList<ExchangePublicFolderEmailAddressModel> EmailAddresses { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        public string MailDomainName { get; set; }
        public string OrganizationMSOLId { get; set; }
        public int PublicFolderId { get; set; }
        #endregion
    }
}
