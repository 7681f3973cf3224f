using BRARENEX.Web.Common.DisplayObjects;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

#region DomainRegistrant
namespace BRARENEX.Web.Models.DomainRegistrant
{
    public class DomainRegistrantModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        public int DomainRegId { get; set; }

        public int UserId { get; set; }

        public string RegistrantName { get; set; }

        public string UserReg { get; set; }

        public bool Configured { get; set; }

        public bool Activated { get; set; }

        /// <summary>
        /// Get-only with no initializer or body, so nothing in this class ever sets it and it stays
        /// null.
        /// </summary>
        public string ActivationStatus { get; }

        /// <summary>
        /// Get-only with no body, so like ActivationStatus it is always null here.
        /// </summary>
        public string ConfigurationStatus { get; }
    }
}
#endregion

#region DomainRegistrantSearch
namespace BRARENEX.Web.Models.DomainRegistrant
{
    public class DomainRegistrantSearchModel : PaginationModel
    {
        public int UserId { get; set; }

        public int DomainRegId { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// How many registrars the search found.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
#endregion

#region DomainRegistrants
namespace BRARENEX.Web.Models.DomainRegistrant
{
    public class DomainRegistrantsModel : PaginationModel
    {
        public IList<DomainRegistrantModel> DomainRegistrants { get; set; }

        public int TotalRecords { get; set; }
    }
}
#endregion

#region DomainRegistrantConfiguration
namespace BRARENEX.Web.Models.DomainRegistrant
{
    /// <summary>
    /// RegDetailId and RegDetailValue carry several settings in one post, matched by position, so
    /// both lists must hold the same count in the same order.
    /// </summary>
    public class DomainRegistrantConfigurationModel : TemplateModel
    {
        /// <summary>
        /// Ids of the setting values being posted, one per entry in RegDetailValue.
        /// </summary>
        public IList<int> RegDetailId { get; set; }

        public IList<string> RegDetailValue { get; set; }

        public int RegistrantDetailId { get; set; }

        public int DomainRegId { get; set; }

        public string VariableName { get; set; }

        public string VariableValue { get; set; }

        public string VariableDescription { get; set; }

        /// <summary>
        /// Position of this setting when the list is shown.
        /// </summary>
        public int DisplayIndex { get; set; }

        public string RegistrantName { get; set; }

        public string VariableType { get; set; }

        #region The registrar account's page

        public int UserId { get; set; }

        /// <summary>
        /// The registrar's id (DomainRegId) as the pages and list rows name it.
        /// </summary>
        public int RegistrantId { get; set; }

        public string RegistrarName { get; set; }

        /// <summary>
        /// The registrar's type (its registrar name in the panel).
        /// </summary>
        public string RegistrarLogo { get; set; }

        /// <summary>
        /// The registrar's web address.
        /// </summary>
        public string RegistrantUrl { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// "add" or "edit", as the form was posted.
        /// </summary>
        public string Mode { get; set; }

        public BreadCrumbs BreadCrumbs { get; set; }

        /// <summary>
        /// The registrars, for the page's choice of one.
        /// </summary>
        public IList<DomainRegistrantConfigurationModel> ListDomainRegistrantModel { get; set; }

        /// <summary>
        /// The registrar's variables with the user's values.
        /// </summary>
        public IList<DomainRegistrantConfigurationModel> Variables { get; set; } = new List<DomainRegistrantConfigurationModel>();

        #endregion
    }

    /// <summary>
    /// The registrars' list page: its columns and title, and the registrars as rows.
    /// </summary>
    public class DomainRegistrantListModel : TemplateModel
    {
        public ListViewConfiguration ListConfig { get; set; }

        public BreadCrumbs BreadCrumbs { get; set; }

        public IList<DomainRegistrantConfigurationModel> Rows { get; set; } = new List<DomainRegistrantConfigurationModel>();
    }
}
#endregion

#region DomainRegistrantConfigurations
namespace BRARENEX.Web.Models.DomainRegistrant
{
    public class DomainRegistrantConfigurationsModel : PaginationModel
    {
        public IList<DomainRegistrantConfigurationModel> DomainRegistrantConfiguration { get; set; }

        public int TotalRecords { get; set; }
    }
}
#endregion



#region "DomainRegistrantEnableDisableModel"
namespace BRARENEX.Web.Models.DomainRegistrant
{
    /// <summary>
    /// Carries only the registrar id and its new activation state, so a toggle posts just these two
    /// values.
    /// </summary>
    public class DomainRegistrantEnableDisableModel
    {
        public int DomainRegId { get; set; }

        public bool Activated { get; set; }
    }
}
#endregion
