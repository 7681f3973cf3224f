namespace BRARENEX.Workflow.Apis.Transactions
{
    using System.Collections.Generic;
    using System.Linq;
    using BRARENEX.Common.Provisioning.Dtos.FtpServer;
    using Interfaces;
    using Models.FtpServer;

    /// <summary>
    /// FTP Server Transaction
    /// </summary>
    public partial class FtpServerTransaction : TransactionBase, IFtpServerTransaction
    {
        /// <summary>
        /// The endpoints dependency
        /// </summary>
        private IEndpointsTransaction endpoints;

        /// <summary>
        /// Gets or sets the endpoints dependency
        /// </summary>
        /// <value>
        /// The endpoints dependency
        /// </value>
        public IEndpointsTransaction Endpoints
        {
            // Endpoints is assigned through this property, not a constructor; until something sets
            // it, the container's is taken.
            get { return this.endpoints ?? (this.endpoints = ResolveType<IEndpointsTransaction>()); }
            set { this.endpoints = value; }
        }

        /// <summary>
        /// Gets the FTP site list.
        /// </summary>
        /// <param name="ftpSiteDto">The FTP site dto.</param>
        /// <returns>FtpSitesDto</returns>
        public FtpSitesDto GetFtpSiteList(FtpSiteDto ftpSiteDto)
        {
            // The listing runs inside ExecuteFunc from TransactionBase, the same as the other
            // transaction entry points.
            return this.ExecuteFunc(() => this.GetRemoteFtpSiteList(ftpSiteDto));
        }

        /// <summary>
        /// The sites of the server's FTP server of the type asked for.
        /// </summary>
        private FtpSitesDto GetRemoteFtpSiteList(FtpSiteDto ftpSiteDto)
        {
            var sites = this.Endpoints.GetFtpEndpoint(ftpSiteDto.ServerId).GetFtpSiteList(ftpSiteDto.FtpServerType);
            return new FtpSitesDto
            {
                FtpSites = (sites?.FtpSites ?? new List<FtpSitePDto>())
                    .Select(site => new FtpSiteDto { ServerId = ftpSiteDto.ServerId, FtpServerType = ftpSiteDto.FtpServerType, SiteName = site.SiteName, IsSuccess = true }).ToList(),
                IsSuccess = sites != null
            };
        }
    }
}
