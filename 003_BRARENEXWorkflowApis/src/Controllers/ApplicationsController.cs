using System.Net;
using System.Net.Http;
using System.Web.Configuration;
using System.Web.Http;
using System.Web.Http.Description;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
	/// <summary>
	/// ValidateRights applies to every action in this controller.
	/// </summary>
	[ValidateRights]
	[RoutePrefix("applications")]
	public class ApplicationsController : BaseController
	{
		private readonly IMailDomainTransaction _mailDomainTransaction;
		private readonly IUserPermissionsTransaction _userPermTransaction;
		private readonly IApplicationsTransaction _applicationsTransaction;
		private readonly IWebsitesTransaction _webSiteTransaction;
		private readonly IExchangeMailDomainTransaction _exgmailDomainTransaction;
		private readonly IServersTransaction _serversTransaction;

		public ApplicationsController(IMailDomainTransaction mailDomainTransaction, IServersTransaction serversTransaction,
			IExchangeMailDomainTransaction exgmailDomainTransaction,
			IUserPermissionsTransaction userPermTransaction,
			IApplicationsTransaction applicationsTransaction, IWebsitesTransaction webSiteTransaction)
		{
			_applicationsTransaction = applicationsTransaction;
			_mailDomainTransaction = mailDomainTransaction;
			_serversTransaction = serversTransaction;
			_exgmailDomainTransaction = exgmailDomainTransaction;
			_userPermTransaction = userPermTransaction;
			_webSiteTransaction = webSiteTransaction;
		}

		/// <summary>
		/// Sitepro Install
		/// </summary>
		[Route("sitepro/{websiteId:int:min(1)}"), HttpGet]
		[Route("~websites/{websiteId:int:min(1)}/sitepro")]
		public HttpResponseMessage Sitepro(int websiteId)
		{
			// the website, for a caller with rights over its owner, opened in the site builder its
			// owner's settings (or the host's) name, when they have it turned on
			var website = _webSiteTransaction.GetWebsiteDetails(websiteId);
			if (website == null || ApiUserId == 0 || (website.OwnerId != ApiUserId && !_userPermTransaction.ValidateRights(ConditionalApiUserId, website.OwnerId)))
			{
				return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
			}
			var sitepro = _applicationsTransaction.GetSiteproDetails(website.OwnerId);
			if (!sitepro.IsEnable || string.IsNullOrEmpty(sitepro.Url))
			{
				return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, StaticResources.SiteproNotEnabled);
			}
			try
			{
				return ActionContext.Request.CreateResponse(HttpStatusCode.OK, _webSiteTransaction.Sitepro(website, sitepro));
			}
			catch (System.Exception exception)
			{
				return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, exception.Message);
			}
		}

		#region SpamExperts
		/// <summary>
		/// ValidateModel checks the query-bound search DTO before the transaction runs. The result
		/// is the list DTO as the transaction returns it.
		/// </summary>
		[HttpGet, ValidateModel]
		[Route("spamexperts")]
		public HttpResponseMessage GetAllSpamExpertsDomains([FromUri] SpamExpertsDomainsSearchDto domainsSearchDto)
		{
			var result = _applicationsTransaction.GetAllSpamExpertsDomains(domainsSearchDto);

			return ReturnStatus(HttpStatusCode.OK, result);
		}

        /// <summary>
        /// Replies 201 Created with the transaction's response as the body, or 400 with it when the filter refuses the
        /// domain (one it already protects). Unlike the search
        /// endpoint, the DTO is not passed through ValidateModel here.
        /// </summary>
        [HttpPost]
		[Route("spamexperts")]
		public HttpResponseMessage EnableSpamExpertsDomain(EnableSpamExpertsDomainDto enableMailDto)
		{
			// The current resource owner and user are passed along with the DTO to the
			// transaction.
			var response = _applicationsTransaction.EnableSpamExpertsDomain(new SpamExpertsDomainDto
			{
				MailDomainId = enableMailDto.MailDomainId,
				MailDomainName = string.IsNullOrEmpty(enableMailDto.MailDomainName) ? enableMailDto.MailDomain : enableMailDto.MailDomainName,
				OwnerId = ConditionalApiUserId,
				AddedBy = ApiUserId
			});
			return ReturnStatus(response.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, response);
		}

		/// <summary>
		/// Audited with the mailDomainName route value as the logged key. Returns 400 with an empty
		/// body whenever the transaction reports false, and 200 with the web access otherwise.
		/// </summary>
		[Audit("applications", "RefreshOCA", "", "mailDomainName")]
		[HttpPut, Route("spamexperts/{mailDomainName}/refresh-webaccess")]
		public HttpResponseMessage RefreshOCA(string mailDomainName)
		{
			var webAccess = _applicationsTransaction.RefreshOCA(new SpamExpertsDomainDto { MailDomainName = mailDomainName, OwnerId = ConditionalApiUserId, ApiUserId = ApiUserId });
			if (!webAccess.IsSuccess) return ReturnStatus(HttpStatusCode.BadRequest);

			return ReturnStatus(HttpStatusCode.OK, webAccess);
		}


		/// <summary>
		/// The route is named so other code can build links to a single domain's details by this
		/// name. Unlike the delete route, it has no min(1) constraint, so zero and negative ids
		/// still reach the transaction.
		/// </summary>
		[Route("spamexperts/{spamexpertsDomainId:int}", Name = "GetSpamExpertsDomainsDetails"), HttpGet]
		public HttpResponseMessage GetSpamExpertsDomainsDetails(int spamexpertsDomainId)
		{
			var val = _applicationsTransaction.GetSpamExpertsDomainsDetails(spamexpertsDomainId);
			return ReturnStatus(HttpStatusCode.OK, val);
		}

		/// <summary>
		/// Only ids of 1 or more match this route; other values get no route match instead of
		/// reaching the transaction.
		/// </summary>
		[Audit("Applcations", "DisableSpamExpertsDomain", "spamExpertsDomainId", "")]
		[Route("spamexperts/{spamExpertsDomainId:int:min(1)}"), HttpDelete]
		public HttpResponseMessage DisableSpamExpertsDomain(int spamExpertsDomainId)
		{
			return ReturnStatus(HttpStatusCode.OK, _applicationsTransaction.DisableSpamExpertsDomain(new SpamExpertsDomainDto { SpamExpertsDomainId = spamExpertsDomainId, DeletedBy = ApiUserId }));
			#endregion
		}
	}
}
