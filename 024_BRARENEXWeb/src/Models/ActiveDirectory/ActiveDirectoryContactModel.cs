/*
 * Describes a single directory contact: ids for the object, organization, server role and owner,
 * naming fields, a disabled flag, and a nested general profile that has its own template.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryContactModel : TemplateModel
    {
        public int ActiveDirectoryObjectId { set; get; }	    
        /// <summary>
        /// DisplayName is the only property in this class that carries LocalizedRequired, and the
        /// user model's DisplayName uses the same two arguments.
        /// </summary>
        [LocalizedRequired("list-exgmailboxes","JS1")]
        public string DisplayName { set; get; }	    
        public string SystemName { set; get; }	    
        public string LoginName { set; get; }	    
        public int OrganizationId { set; get; }	    
        public int ServerRoleId { set; get; }	    
        public string OrganizationName { set; get; }	    
        public bool IsDisabled { set; get; }	    
        public int Country { set; get; }	        
        public string GUID { set; get; }	    
        public int OwnerId { set; get; }	    
        public string SubOuName { set; get; }
        private ActiveDirectoryGeneralProfileModel generalProfile;
        /// <summary>
        /// UIHint makes MVC's editor and display helpers use the ActiveDirectoryGeneralProfile
        /// template, and the field is null until it is assigned.
        /// </summary>
        [UIHint("ActiveDirectoryGeneralProfile")]
        public ActiveDirectoryGeneralProfileModel GeneralProfile 
		{ 
			set { generalProfile = value; } 
			get { return generalProfile; }
		}
    }
}
