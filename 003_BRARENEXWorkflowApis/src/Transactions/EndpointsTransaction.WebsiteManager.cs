using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Helper.Rbx;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Website manager

        private WebsiteManagerEndpoint _websiteManager;

        public WebsiteManagerEndpoint Wm => _websiteManager ?? (_websiteManager = new WebsiteManagerEndpoint(ServiceDetail(WebsiteManagerServer()).HostAddress));

        public WebsiteManagerEndpoint Iw => Wm;

        /// <summary>
        /// The bound server, else the primary one.
        /// </summary>
        private ServerDto WebsiteManagerServer()
        {
            if (_serverBinding != null)
            {
                return ServerById(_serverBinding.ServerId);
            }
            using (var scope = new UnitOfWorkScope())
            {
                var primary = scope.Repository<BRARENEX.DAL.Entities.Servers>().Where(s => s.IsPrimary).OrderBy(s => s.ServerId).FirstOrDefault();
                return ServerById(primary == null ? 0 : primary.ServerId);
            }
        }

        #endregion
    }
}
