/*
 * Shapes the JSON exchanged for providers: ProviderDto carries one provider plus the status fields
 * it inherits from StatusDto, ProvidersDto wraps a list of them, and ProviderSearchDto adds
 * filters to the paging fields of PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Providers
{
    public class ProviderDto : StatusDto
    {
        #region Properties


		/// <summary>
		/// Int32 and Boolean members like this one cannot be null, so an unset one holds 0 or false
		/// rather than being absent.
		/// </summary>
		public Int32 RoleServerTypeId { get; set; }

		/// <summary>
		/// The name of the provider set up for an owner (HCAutoProvider: chosen from the owner's holdings).
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public String Identity { get; set; }
		
		
		public Int32 RoleId { get; set; }

		/// <summary>
		/// The provider's id (a machine's ProviderId).
		/// </summary>
		public Int32 ProviderId { get; set; }
		
		
		public String SystemName { get; set; }
		
		
		public String DisplayName { get; set; }
		
		
		public Int32 PlatformId { get; set; }
		
		
		/// <summary>
		/// Json.NET leaves this member out of the output when it is null, and the same holds for
		/// each string below marked this way.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public String Platform { get; set; }
		
		        
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public String ConfiguredProvidersList { get; set; }
		
		
		public Boolean KeyValueVerification { get; set; }
		
		
		public Boolean RefrenceIdRequired { get; set; }
		
		        
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public String Url { get; set; }
		
		        
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public String HelpText { get; set; }
		
		        
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public String RoleName { get; set; }
		
		        
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public String ProviderType { get; set; }
		#endregion


    }
	
	public class ProvidersDto : StatusDto
	{
		#region Properties
		public IList<ProviderDto> ProviderTypes { get; set; }
		#endregion



	}

    public class ProviderSearchDto : PaginationDto
    {
        #region Properties

        public string RoleName { get; set; }
        public string ProviderType { get; set; }
        public Boolean IncludeConfiguredProvider { get; set; }
        public Boolean ConfiguredOnly { get; set; }
        /// <summary>
        /// Json.NET and data contract serializers skip this member, so a request body cannot set
        /// it; it stays 0 unless code fills it in.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        #endregion
    }
}
