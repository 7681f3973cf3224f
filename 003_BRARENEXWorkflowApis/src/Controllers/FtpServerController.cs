/*
 * One GET endpoint, ftp-server/sites, binds an FtpSiteDto from the query string and passes it to
 * GetFtpSiteList on the injected FTP server transaction, wrapped in the inherited
 * PerformOperation.
 */
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.FtpServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// ValidateRights on the class applies to the single action as well.
    /// </summary>
    [RoutePrefix("ftp-server"), ValidateRights]
    public class FtpServerController : BaseController
    {
        #region private-Members

        private readonly IFtpServerTransaction _ftpServerTransaction;

        #endregion

        #region Constructors

        /// <inheritdoc cref="FtpServerTransaction"/>.
        public FtpServerController
        (
            IFtpServerTransaction ftpServerTransaction
        )
        {
            // Kept as given without a null check.
            _ftpServerTransaction = ftpServerTransaction;
        }

        #endregion

        #region REST Methods

        /// <summary>
        ///     returns the list of Servers FTP sites by serverId.
        /// </summary>
        /// <param name="ftpSiteDto"></param>
        /// <returns></returns>
        [HttpGet, Route("sites", Name = ApiRoutes.Defaults.GetServerFtpSites)]
        public HttpResponseMessage GetServerFtpSites([FromUri]FtpSiteDto ftpSiteDto) =>
            PerformOperation(() => _ftpServerTransaction.GetFtpSiteList(ftpSiteDto));

        #endregion
    }
}
