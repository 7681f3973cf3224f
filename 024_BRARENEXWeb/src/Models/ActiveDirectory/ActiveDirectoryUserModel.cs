/*
 * Describes a single directory user. It holds the same fields as the contact model, plus a
 * password, its confirmation and a separate user name. Both password fields render through the
 * Password template. DisplayName, Password and ConfirmPassword each carry LocalizedRequired.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryUserModel : TemplateModel
    {
        [LocalizedRequired("list-exgmailboxes", "JS2")]
        [UIHint("Password")]
        public string Password { get; set; }	    
        /// <summary>
        /// EqualTo names Password as the property to compare against, and its key JS3 differs from
        /// the JS4 given to LocalizedRequired on the same field.
        /// </summary>
        [LocalizedRequired("list-exgmailboxes", "JS4")] 
		[EqualTo("Password", "list-exgmailboxes", "JS3")]
		[UIHint("Password")]
        public string ConfirmPassword { get; set; }	    
        public int ActiveDirectoryObjectId { set; get; }	    
        public string ActiveDirectoryUserName { set; get; }	    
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
        private CaptionDelegate Caption { set; get; }
        private ActiveDirectoryGeneralProfileModel generalProfile;
        /// <summary>
        /// This property renders through the ActiveDirectoryGeneralProfile template and is null
        /// until it is assigned.
        /// </summary>
        [UIHint("ActiveDirectoryGeneralProfile")]
        public ActiveDirectoryGeneralProfileModel GeneralProfile 
		{ 
			set { generalProfile = value; } 
			get { return generalProfile; }
		}        

        public string Status { get; }
	}
}
