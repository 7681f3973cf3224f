using BRARENEX.Web.Models.Shared;

using System.Web;
using BRARENEX.Common.Constants;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
namespace BRARENEX.Web.Models.DomainRegistrant
{
    /// <summary>
    /// One privacy price pair per user and registrar, keyed by RegistrantPrivacyId.
    /// </summary>
    public class DomainRegistrantPrivacyModel : TemplateModel
    {
		
                public int RegistrantPrivacyId  {get; set;}
		    
            

                public int UserId  {get; set;}
		    
            

                public int DomainRegId  {get; set;}
		    
            

                /// <summary>
                /// Prices are double, so sums and comparisons can carry rounding error.
                /// </summary>
                public double RegistrationPrice  {get; set;}
		    
            

                public double RenewalPrice  {get; set;}
		    
            	

        #region The privacy page

        /// <summary>
        /// "add" or "edit", as the form was posted.
        /// </summary>
        public string Mode { get; set; }

        public BRARENEX.Web.Common.DisplayObjects.BreadCrumbs BreadCrumbs { get; set; }

        /// <summary>
        /// The registrars, for the page's choice of one.
        /// </summary>
        public System.Collections.Generic.IList<DomainRegistrantConfigurationModel> ListDomainRegistrantModel { get; set; }

        /// <summary>
        /// The privacy prices at the registrar of the panel's own address, as JSON.
        /// </summary>
        public string RegistrarPrivacyDetails { get; set; }

        #endregion
    }
}
