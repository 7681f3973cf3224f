namespace BRARENEX.Workflow.Apis.Transactions
{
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
            // Endpoints is assigned through this property, not a constructor, and stays null until
            // something sets it.
            get { return this.endpoints; }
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
    }
}
