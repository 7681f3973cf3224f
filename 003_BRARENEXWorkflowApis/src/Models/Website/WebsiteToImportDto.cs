/*
 * One entry in an import request: the website name plus its DNS and mail server roles.
 */
using System.Web;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class WebsiteToImportDto
    {
	public string WebsiteName{get;set;}

		public int DnsServerRoleId{get;set;}

		public int MailServerRoleId{get;set;}

	}
}
