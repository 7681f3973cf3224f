/*
 * Web API endpoints under the control-server prefix list, add, update and delete a control
 * server's configured operations and read its provisioning servers. Each action is a one-line
 * expression that hands a lambda to the inherited PerformOperation, so the transaction call runs
 * inside that base method rather than directly in the action. Search DTOs are bound from the query
 * string with FromUri and request bodies with FromBody. The three POST actions and the DELETE
 * action carry Audit, and the POST actions also carry ValidateModel. All but one action call the
 * configured-operation transaction; the update-all action maps its ControlServerDto to
 * ControlServerUpdateDto and calls the control server transaction instead.
 */
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.ControlServers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Extensions;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action inherits the control-server prefix and ValidateRights. The int:min(1)
    /// constraint on controlserverId means a request with a zero or negative control server id
    /// matches no route here, while serverid accepts 0; for example,
    /// control-server/5/provisioning-servers/0 reaches GetProvisioningServerDetails.
    /// </summary>
    [RoutePrefix("control-server"), ValidateRights]
    public class
        ControlServersConfiguredOperationsController : BaseController
    {
        #region private-Members

        /// <summary>
        /// This transaction serves every action except the update-all one. The delete action does
        /// not pass its route serverid as a server id: it passes that value as ShortCode on a new
        /// ControlServersConfiguredOperationSearchDto, alongside ControlServerId.
        /// </summary>
        private readonly IControlServersConfiguredOperationTransaction _iControlserversconfiguredoperationTransaction;
        /// <summary>
        /// Used only by UpdateControlServerAllConfiguredOperation, which converts the incoming
        /// ControlServerDto with MapTo before making the call.
        /// </summary>
        private readonly IControlServersTransaction _controlServerTransaction;
        private readonly IServersTransaction _serversTransaction;
        #endregion

        #region Constructors

        /// <inheritdoc cref="ControlServersConfiguredOperationTransaction"/>.
        public ControlServersConfiguredOperationsController(IControlServersConfiguredOperationTransaction controlserversconfiguredoperationTransaction, 
            IControlServersTransaction controlServerTransaction, IServersTransaction serversTransaction)
        {
            // Stores the injected transactions as given. Nothing here checks them for null, so a
            // missing dependency shows up only when an action uses it.
            _iControlserversconfiguredoperationTransaction = controlserversconfiguredoperationTransaction;
            _controlServerTransaction = controlServerTransaction;
            _serversTransaction = serversTransaction;
        }

        #endregion

        #region REST Methods

        /// <summary>
        ///     Returns Control Servers configured Operations list.
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        [Route("configred-operation", Name = ApiRoutes.Defaults.GetAllControlServersConfiguredOperations)]
        public HttpResponseMessage GetAllControlServersConfiguredOperations([FromUri]ControlServersConfiguredOperationSearchDto searchDto) =>
            PerformOperation(() => _iControlserversconfiguredoperationTransaction.GetAllControlServersConfiguredOperation(searchDto));

        /// <summary>
        ///     Returns Provisioning Servers list.
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        [Route("provisioning-servers", Name = ApiRoutes.Defaults.GetAllProvisioningServers)]
        public HttpResponseMessage GetAllProvisioningServers([FromUri]ControlServers2ProvisioningServerSearchDto searchDto) =>
            PerformOperation(() => _iControlserversconfiguredoperationTransaction.GetAllProvisioningServers(searchDto));

        /// <summary>
        ///     Returns Provisioning Servers details.
        /// </summary>
        /// <param name="controlserverId"></param>
        /// <param name="serverid"></param>
        /// <returns></returns>
        [Route("{controlserverId:int:min(1)}/provisioning-servers/{serverid:int:min(0)}", Name = ApiRoutes.Defaults.GetProvisioningServerDetails)]
        [HttpGet]
        public HttpResponseMessage GetProvisioningServerDetails(int controlserverId, int serverid) =>
          PerformOperation(() => _iControlserversconfiguredoperationTransaction.GetProvisioningServersDetails(controlserverId, serverid));

        /// <summary>
        ///     Adds/Updates Control server configured Operations.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("configuretask")]
        [HttpPost, Audit(TableNames.ControlServersConfiguredOperations, nameof(AddUpdateControlServerConfiguredOperation), "", "input.ControlServerId"), ValidateModel]
        public HttpResponseMessage AddUpdateControlServerConfiguredOperation([FromBody]ControlServersConfiguredOperationsDto input) =>
          PerformOperation(() => _iControlserversconfiguredoperationTransaction.AddUpdateControlServerConfiguredOperation(input));

        /// <summary>
        ///     Update Control server All configured Operations.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost, Audit(TableNames.ControlServersConfiguredOperations, nameof(UpdateControlServerAllConfiguredOperation), "", "input.ControlServerId"), Route("{controlserverId:int:min(1)}/updateallconfiguretask"), ValidateModel]
        public HttpResponseMessage UpdateControlServerAllConfiguredOperation(ControlServerDto input) =>
          PerformOperation(() => _controlServerTransaction.UpdateControlServer(input.MapTo<ControlServerUpdateDto>()));

        /// <summary>
        ///     Adds/Updates Control server general Operation.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("generaloperation"), HttpPost, Audit(TableNames.ControlServersConfiguredOperations, nameof(AddUpdateControlServerGeneralOperation), "", "input.ControlServerId"), ValidateModel]
        public HttpResponseMessage AddUpdateControlServerGeneralOperation([FromBody]ControlServersConfiguredOperationsDto input) =>
          PerformOperation(() => _iControlserversconfiguredoperationTransaction.AddUpdateControlServerGeneralOperation(input));

        /// <summary>
        ///     Deletes the Control server configured Operation.
        /// </summary>
        /// <param name="controlserverid"></param>
        /// <param name="serverid"></param>
        /// <returns></returns>
        [HttpDelete, Route("{controlServerId:int:min(1)}/{serverid:int:min(0)}"), Audit(TableNames.ControlServersConfiguredOperations, nameof(DeleteControlServerConfiguredOperation), "controlserverid", "")]
        public HttpResponseMessage DeleteControlServerConfiguredOperation(int controlserverid,int serverid) =>
            PerformOperation(() => _iControlserversconfiguredoperationTransaction.DeleteControlServerConfiguredOperation(new ControlServersConfiguredOperationSearchDto { ControlServerId = controlserverid, ShortCode = serverid }));
        #endregion
    }
}
