/*
 * Carries an edit of one directory contact: the contact id, object id, organization id, system
 * name and general profile, without the contact model's other fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class EditActiveDirectoryContactModel : TemplateModel
    {
        public int ContactId { set; get; }	  
        public int ActiveDirectoryObjectId { set; get; }	    
        public int OrganizationId { set; get; }	    
        public string SystemName { set; get; }	    
        private ActiveDirectoryGeneralProfileModel generalProfile;
        /// <summary>
        /// This uses the same template hint as the contact model, so both models render the profile
        /// with one template.
        /// </summary>
        [UIHint("ActiveDirectoryGeneralProfile")]
        public ActiveDirectoryGeneralProfileModel GeneralProfile 
		{ 
			set { generalProfile = value; } 
			get { return generalProfile; }
		}
    }
}
