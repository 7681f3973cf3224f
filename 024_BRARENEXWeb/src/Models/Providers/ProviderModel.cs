/*
 * View models for providers: one provider's editable and display fields, a list model of providers
 * with their control settings, and a value paired with an enabled flag for that list. Only
 * DisplayName and Url are marked Required, so a posted form can leave every other field empty or
 * at its default.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Providers
{
    public class ProviderModel : TemplateModel
    {
        [Display(Name = "Server Type")]
        public int RoleServerTypeId { get; set; }

        [Display(Name = "Server Id")]
        public int RoleId { get; set; }

        /// <summary>
        /// The provider's id (a machine's ProviderId).
        /// </summary>
        public int ProviderId { get; set; }

        [Display(Name = "System Name")]
        public string SystemName { get; set; }

        [Display(Name = "Name")]
        [Required(ErrorMessage = "Please enter enter Display Name")]
        public string DisplayName { get; set; }

        [Display(Name = "Platform")]
        public int PlatformId { get; set; }

        /// <summary>
        /// This shares the "Platform" label with PlatformId, so generated labels cannot tell the
        /// text from the number.
        /// </summary>
        [Display(Name = "Platform")]
        public string Platform { get; set; }

        [Display(Name = "Provider Name")]
        public string ProviderName { get; set; }

        [Display(Name = "Configured Providers List")]
        public string ConfiguredProvidersList { get; set; }

        [Display(Name = "Include Configured Provider Only")]
        public bool IncludeConfiguredProvider { get; set; }

        [Display(Name = "Show Configured one only")]
        public bool ConfiguredOnly { get; set; }

        [Display(Name = "Owner")]
        public int OwnerId { get; set; }

        [Display(Name = "KeyValue Verification")]
        public bool KeyValueVerification { get; set; }

        /// <summary>
        /// This is a true/false flag, so no reference id value is stored here.
        /// </summary>
        [Display(Name = "Refrence Id")]
        public bool RefrenceIdRequired { get; set; }

        [Display(Name = "URL")]
        [Required(ErrorMessage = "Please enter URL")]
        public string Url { get; set; }

        
        /// <summary>
        /// Shown under the label "Description", not "Help Text".
        /// </summary>
        [Display(Name = "Description")]
        public string HelpText { get; set; }

        public string RoleName { get; set; }

        public string ProviderType { get; set; }
    }

    public class ProvidersModel : StatusModel
    {
        public IList<ProviderModel> ProviderTypes { get; set; }

        public string ControlId { get; set; }
        public string ServerRoleTye { get; set; }
        public string ProvidersListName { get; set; }
        /// <summary>
        /// Each entry pairs a value string with an enabled flag, and the list is kept apart from
        /// ProviderTypes.
        /// </summary>
        public IList<ControlValuesModel> ControlValues { get; set; }
    }

    public class ControlValuesModel
    {
        public string Value { get; set; }
        public bool IsEnabled { get; set; }
    }
}
