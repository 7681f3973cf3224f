using System.Linq;
using BRARENEX.Common.Constants.Error;
using BRARENEX.Core.Models;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The rest of Office365MailDomainsController: the organizations the signed-in user may act for, the form's errors
    /// and the steps of a mail domain's verification (its DNS TXT record or DKIM record, then the domain itself).
    /// </summary>
    public partial class Office365MailDomainsController
    {
        #region Verification steps
        private const int VerifyDnsTxtStatus = 0;
        private const int VerifyDkimStatus = 1;
        private const int VerifyFullDomainStatus = 2;
        #endregion

        private ClaimModel _claimModel;

        /// <summary>
        /// The signed-in user's claims: the Office 365 organizations the back end lists for them (asked once a request).
        /// </summary>
        private ClaimModel ClaimModel
        {
            get
            {
                return _claimModel ?? (_claimModel = new ClaimModel
                {
                    Organizations = (new Office365OrganizationsServiceClient().GetAllOrganizations(new Office365OrganizationSearchModel()).Organizations
                                     ?? Enumerable.Empty<Office365OrganizationModel>())
                        .Select(o => new ClaimOrganizationModel { Id = o.OrganizationId, Name = o.SystemName }).ToList()
                });
            }
        }

        /// <summary>
        /// Whether the signed-in user may act for the organization.
        /// </summary>
        private bool CheckAssignOrganization(int organizationId)
        {
            return ClaimModel.Organizations.Any(o => o.Id == organizationId);
        }

        /// <summary>
        /// The model shown again carries the form's first error as its status.
        /// </summary>
        private void InitDomainError(StatusModel model)
        {
            var error = ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage).FirstOrDefault(m => !string.IsNullOrEmpty(m));
            model.IsSuccess = false;
            model.ErrorDesc = error;
        }

        /// <summary>
        /// The form's errors, one a line, for the page's message (ViewBag.FormErrorMessage).
        /// </summary>
        private void InitFormErrorMessage()
        {
            ViewBag.FormErrorMessage = string.Join("\n", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage).Where(m => !string.IsNullOrEmpty(m)));
        }

        /// <summary>
        /// The DNS TXT record the domain needs (Data), or an error when the back end knows no such domain.
        /// </summary>
        private ServiceResult<string> VerifyDnsTxtRecord(Office365MailDomainVerificationModel model)
        {
            var record = _office365MailDomainsServiceClient.GetMailDomainDnsRecord(model.Id);
            return record == null
                ? new ServiceResult<string> { Code = ErrorCodes.Error, Message = "There is no such mail domain." }
                : new ServiceResult<string> { Code = ErrorCodes.NonErrorCode, Data = record.DnsTxtRecord };
        }

        /// <summary>
        /// The DKIM record the domain needs (Data: its selector's name under the domain), or an error when it has no selector.
        /// </summary>
        private ServiceResult<string> VerifyDkimRecord(Office365MailDomainVerificationModel model)
        {
            return string.IsNullOrEmpty(model.CmmcDkimSelector)
                ? new ServiceResult<string> { Code = ErrorCodes.Error, Message = "The mail domain has no DKIM selector." }
                : new ServiceResult<string> { Code = ErrorCodes.NonErrorCode, Data = model.CmmcDkimSelector + "._domainkey." + model.DomainName };
        }

        /// <summary>
        /// The back end verifies the domain; its refusal comes back as an error with its message.
        /// </summary>
        private ServiceResult<bool> VerifyFullDomain(Office365MailDomainVerificationModel model)
        {
            ServiceResult<bool> result = _office365MailDomainsServiceClient.VerifyMailDomain(model);
            result.Data = result.Code != ErrorCodes.Error;
            return result;
        }
    }
}
