/*
 * Settings form for a SpamExperts connection. The URL, user name, MX records and password are
 * required, with each error message looked up by page name and key. The confirmation field must
 * match the password.
 */
namespace BRARENEX.Web.Models.Applications
{
    using System.ComponentModel.DataAnnotations;
    using BRARENEX.Web.Attributes.Validation;
    using Shared;
	
    public class SpamExpertsConfigModel:TemplateModel
	{
		public int UserId { get; set; }
        [LocalizedRequired("spamexperts-config", "JS1")]
		public string Url { get; set; } 
        [LocalizedRequired("add-user", "JS1")]
        public string UserName { get; set; }
        [LocalizedRequired("spamexperts-config", "JS2")]
        public string  MXRecords { get; set; }
        [LocalizedRequired("add-user", "JS2")]
        [UIHint("Password")]
		public string Password { get; set; }
        [LocalizedRequired("add-user", "JS15")]
        [EqualTo("Password", "add-user", "JS3")]
        [UIHint("Password")]
        public string ConfirmPassword { get; set; } 
		/// <summary>
		/// None of the three flags has a validation attribute, so each one keeps whatever value it
		/// is given, false by default.
		/// </summary>
		public bool IsEnable { get; set; }
        public bool UseHostSettings { get; set; }
        public bool IsHostEnable { get; set; }
	}  
}
