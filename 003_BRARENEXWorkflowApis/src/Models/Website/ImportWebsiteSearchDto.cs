/*
 * Search filter for websites to import, narrowing by provider, server, owner and name, and
 * inheriting from PaginationDto.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO.Compression;
using System.Web;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class ImportWebsiteSearchDto : PaginationDto
    {
	public string ProviderName{get;set;}
public int ServerId{get;set;}

		public int OwnerId{get;set;}

		public string WebsiteName{get;set;}

    }
}
