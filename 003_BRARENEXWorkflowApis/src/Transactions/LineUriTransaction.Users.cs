using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A line URI as a Skype user's policy settings take it.
    /// </summary>
    public partial class LineUriTransaction
    {
        public bool IsLineUriAvailableForOrganization(int lineUriId, int organizationId, int skypeUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var lineUri = scope.Repository<BRARENEX.DAL.Entity.SkypeLineUri>().GetById(lineUriId);
                var organization = scope.Repository<Organization>().GetById(organizationId);
                if (lineUri == null || organization == null || lineUri.AssocApiUserId != organization.OwnerId)
                {
                    return false;
                }
                return !scope.Repository<SkypeUser>().GetAll().Any(user => user.LineUri == lineUri.LineUri && user.SkypeUserId != skypeUserId);
            }
        }
    }
}
