using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class O365SubscriptionTransaction
    {
        #region Services

        public List<O365SubscriptionSkuDto> GetAllSubscriptionSkus()
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<O365Offer>().GetAll().Select(o => new O365SubscriptionSkuDto
                {
                    SkuId = o.OfferId,
                    SkuName = o.Name,
                    ResourceId = o.ResourceId,
                    OwnerId = o.OwnerId,
                    Type = o.IsUsageBased ? 2 : 1
                }).ToList();
            }
        }

        #endregion
    }
}
