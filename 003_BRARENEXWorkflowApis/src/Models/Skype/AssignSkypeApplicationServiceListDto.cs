using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
	/// <summary>
	/// Request to assign several application services to one user.
	/// </summary>
	public class AssignSkypeApplicationServiceListDto : StatusDto
    {
        private IList<AssignSkypeApplicationServiceDto> _applicationServices;
	    /// <summary>
	    /// Gets or sets the application services to assign.
	    /// </summary>
	    /// <value>
	    /// The application services.
	    /// </value>
	    public IList<AssignSkypeApplicationServiceDto> ApplicationServices
	    {
	        get
	        {
	            // Created on first read, so callers never see null even when the request omitted
	            // the list; an explicit null set is replaced again on the next get.
	            return _applicationServices ?? (_applicationServices = new List<AssignSkypeApplicationServiceDto>());
	        }
	        set
	        {
	            _applicationServices = value;
	        }
	    }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        [Required]
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the added by.
        /// </summary>
        /// <value>
        /// The added by.
        /// </value>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        /// <summary>
        /// The Skype for Business server role the services are on.
        /// </summary>
        public int SkypeServerRoleId { get; set; }

        /// <summary>
        /// The services to assign (ApplicationServices).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IList<AssignSkypeApplicationServiceDto> Services { get { return ApplicationServices; } set { ApplicationServices = value; } }
    }
}
