using System.Collections.Generic;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class LineUriTransaction
    {
        #region Resources sync

        /// <summary>
        /// The line URIs a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        public IList<LineUriDto> LineUriList { get; set; }

        /// <summary>
        /// Loads every line URI added into LineUriList.
        /// </summary>
        public IList<LineUriDto> GetAllLineUri()
        {
            return LineUriList = ListUserLineUris(0, null);
        }

        /// <summary>
        /// Loads the line URIs added for the organization's owner into LineUriList (none for an organization
        /// there is not).
        /// </summary>
        public IList<LineUriDto> GetLineUriForOrg(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                return LineUriList = organization == null ? new List<LineUriDto>() : ListUserLineUris(organization.OwnerId, null);
            }
        }

        #endregion
    }
}
