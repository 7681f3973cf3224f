/*
 * Request to import websites from a named provider onto a server role, listing the sites to bring
 * in with options for domains, mail and DNS.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class ImportWebsiteDto : StatusDto
    {
	public int OwnerId{get;set;}

		/// <summary>
		/// Json.NET and data-contract serializers skip this, so it is never filled from the request
		/// body.
		/// </summary>
		[IgnoreDataMember]
		public int ApiUserId{get;set;}

		public int WebsitesCount{get;set;}

		[Required]
		public string ProviderName{get;set;}

		public IList<WebsiteToImportDto> WebsitesToImport{get;set;}

		[NonZero]
        public int ServerRoleId { get; set; }

		public bool CreateForMe{get;set;}

		/// <summary>
		/// Validation of UserName depends on CreateForMe compared with false, as the attribute
		/// arguments state.
		/// </summary>
		[RequiredIf("CreateForMe", Operator.EqualTo, false, "10000000")]
		public string UserName{get;set;}

		public bool IPLessDomain{get;set;}

		public bool SubDomain{get;set;}

		public bool MailDomain{get;set;}

		public bool DNS{get;set;}

		public int WebsiteId{get;set;}

		public string RootFolderPath{get;set;}

		[IgnoreDataMember]
		public ResourceQtyViolationReportDto ViolationResourcesReport{get;set;}

		public string IpAddress{get;set;}

		public int ServerId{get;set;}

	}
}
