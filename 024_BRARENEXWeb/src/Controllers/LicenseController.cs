/*
 * Manages a server's license from the servers pages: it shows a license modal, saves a key, and
 * activates, deactivates or upgrades the license through the license service client. Showing,
 * saving and activating first ask the servers API whether the server is usable. Each action then
 * calls the service and answers with JSON. That JSON either sends the client to Servers/Index with
 * a success or failure message, or re-renders the modal partial when validation fails. Upgrade
 * instead answers with plain success or failure JSON.
 */
using System;
using System.Security.Policy;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Service;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Helpers;
using BRARENEX.Web.Models.License;
using BRARENEX.Web.Models.Shared;
using System.Web.SessionState;
using BRARENEX.Service.LicenseService.Input;
using BRARENEX.Service.LicenseService.Output;
using BRARENEX.Web.Models.Servers;
using Newtonsoft.Json.Linq;
using BRARENEX.Common.Constants;
using Newtonsoft.Json;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session lets these actions read session data without taking the exclusive session
    /// lock, so concurrent requests from one user are not serialized.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class LicenseController : BaseController
    {
        #region Properties

        /// <summary>
        /// Both clients are created once per controller instance in the constructor and shared by
        /// every action.
        /// </summary>
        private readonly LicenseServiceClient _licenseService;
        private readonly ServersServiceClient _serversService;

        #endregion

        #region Constructors

        public LicenseController()
        {
            _licenseService = new LicenseServiceClient();
            _serversService = new ServersServiceClient();
        }

        #endregion

        #region Actions

        #region Set License Key

        /// <summary>
        /// Returns the modal as JavaScript for the client to run. A non-empty errorCode blanks the
        /// stored key, so after an error "x" the field shows an empty string. If the server check
        /// fails, the reply uses the fixed General.ToManyRequest message rather than
        /// serverStatus.Message.
        /// </summary>
        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SetLicenseKey(int serverId = 0, string errorCode = "")
        {
            var serverStatus = APICaller.ServersApiCaller.CheckServerStatus(serverId);
            if (serverStatus.IsValid)
            {
                // The same id input is reused for both the license lookup and the server lookup,
                // so both refer to the same serverId.
                var hcoForId = new GetByIdInput { Id = serverId };
                var coForLicenseKey = _licenseService.GetByServerId(hcoForId);
                coForLicenseKey.Key = string.IsNullOrWhiteSpace(errorCode)
                    ? coForLicenseKey.Key
                    : string.Empty;
                var hco = _serversService.GetById(hcoForId);
                var vmLicenseModal = new LicenseModel
                {
                    ServersModel = hco.ToModel(),
                    ErrorCode = errorCode,
                    LicenseKey = coForLicenseKey.Key,
                    IsLicenseActivated = coForLicenseKey.IsLicenseActivated,
                };
                return
                    JavaScript(PartialJavaScriptContentVerifier("License/_LicenseModal.cshtml", vmLicenseModal));
            }
            return ErrorJson(General.ToManyRequest);
        }

        /// <summary>
        /// The server status is fetched before validation, so model.ServersModel must be bound even
        /// when the rest of the form is invalid.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SetLicenseKey(LicenseModel model)
        {
            var serverStatus = APICaller.ServersApiCaller.CheckServerStatus(model.ServersModel.Id);
            if (ModelState.IsValid)
            {
                if (serverStatus.IsValid)
                {
                    var setKeyInput = new SetKeyInput
                    {
                        ServerId = model.ServersModel.Id,
                        Key = model.LicenseKey,
                        EmailAddress = model.EmailAddress,
                        CreatedByUserId = base.AuthenticatedUser.Id
                    };
                    var setKeyOutput = _licenseService.SetKey(setKeyInput);
                    string message;
                    if (setKeyOutput.IsSucceed)
                    {
                        message = LicenseMessages.SuccessSetLicenseKey;
                        // The success redirect passes false as the last argument, while the
                        // failure redirect leaves that parameter at its default.
                        return RedirectToActionJson("Index", "Servers",
                            new
                            {
                                id = model.ServersModel.Id
                            }, GeneralMessages.Succeed,
                            message, "modal-message", false);
                    }
                    message = LicenseMessages.FailSetLicenseKey;
                    return RedirectToActionJson("Index", "Servers",
                        new
                        {
                            id = model.ServersModel.Id
                        }, GeneralMessages.Fail,
                        message, "modal-message");
                }
                return ErrorJson(serverStatus.Message);

            }
            // With an invalid model, a server problem is reported first; otherwise the modal is
            // re-rendered with the posted model so its validation messages appear.
            if (!serverStatus.IsValid)
            {
                return ErrorJson(serverStatus.Message);
            }
            return
                JavaScript(PartialJavaScriptContentVerifier("License/_LicenseModal.cshtml", model));
        }

        #endregion

        #region Activate License

        [HttpPost]
        public ActionResult ActiveteLicense(LicenseModel licenseModel)
        {

            if (ModelState.IsValid)
            {
                // Unlike SetLicenseKey, the server is checked only after the model passes
                // validation, and the message is wrapped in an ErrorJsonViewModel with false.
                var serverStatu = APICaller.ServersApiCaller.CheckServerStatus(licenseModel.ServersModel.Id);
                    if (!serverStatu.IsValid)
                {
                    return ErrorJson(new ErrorJsonViewModel( false,serverStatu.Message));
                }
                var infoForActiveteLicense = new ActiveteLicenseInput
                {
                    ServerId = licenseModel.ServersModel.Id,
                    Ip = licenseModel.Ip,
                    Domain = licenseModel.DomainName,
                    Port = licenseModel.ServersModel.Port.Value,
                    License = licenseModel.LicenseKey,
                    CpuCode = licenseModel.CPUCode,
                    MacAddress = licenseModel.MacAddress,
                    EmailAddress = licenseModel.EmailAddress
                };
                var coActiveteLicense = _licenseService.ActiveteLicense(infoForActiveteLicense);
                if (coActiveteLicense.IsSucceed)
                {
                    return RedirectToActionJson("Index", "Servers",
                        new
                        {
                            id = licenseModel.ServersModel.Id
                        }, GeneralMessages.Succeed,
                        LicenseMessages.SuccessActiveteLicense, "modal-message", false);
                }
                // On failure the message shown is the service's FriendlyMessage, not a fixed
                // resource string.
                return RedirectToActionJson("Index", "Servers",
                            new
                            {
                                id = licenseModel.ServersModel.Id
                            }, GeneralMessages.Fail,
                            coActiveteLicense.Error.FriendlyMessage, "modal-message");
            }
            return
                JavaScript(PartialJavaScriptContentVerifier("License/_LicenseModal.cshtml", licenseModel));
        }



        #endregion

        #region Deactivate License


        /// <summary>
        /// Only the server id is sent, and no server status check runs first. On success it reuses
        /// the SuccessSetLicenseKey message.
        /// </summary>
        [HttpPost]
        public ActionResult DeActiveteLicense(int serverId)
        {
            var infoForDeActiveteLicense = new GetByIdInput
            {
                Id = serverId
            };
            var coDeActiveteLicense = _licenseService.DeActiveteLicense(infoForDeActiveteLicense);
            if (coDeActiveteLicense.IsSucceed)
            {
                return RedirectToActionJson("Index", "Servers",
                    new
                    {
                        id = serverId
                    }, GeneralMessages.Succeed,
                    LicenseMessages.SuccessSetLicenseKey, "modal-message", false);
            }
            return RedirectToActionJson("Index", "Servers",
                        new
                        {
                            id = serverId
                        }, GeneralMessages.Fail,
                        coDeActiveteLicense.Error.FriendlyMessage, "modal-message");
        }



        #endregion


        #region Upgrade License
        /// <summary>
        /// Unlike the other actions, this one returns plain success or failure JSON instead of a
        /// redirect, so the caller stays on the current page.
        /// </summary>
        [HttpPost]
        public ActionResult UpgradeLicense(int serverId)
        {
            var infoForUpgradeLicense = new GetByIdInput
            {
                Id = serverId
            };
            var coUpgradeLicense = _licenseService.UpgradeLicense(infoForUpgradeLicense);
            if (coUpgradeLicense.IsSucceed)
            {
                return SuccessJson(BRARENEX.Web.Resources.Shared.Messages.Executed);
            }
            return FailJson(coUpgradeLicense.Error.FriendlyMessage);
        }
        #endregion 

        #endregion

    }
}
