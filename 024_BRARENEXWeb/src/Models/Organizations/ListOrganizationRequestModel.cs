using System.Collections.Generic;

namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// The organizations a picker asks for: those under the parent organization, partners only when required,
    /// with the filters of the list.
    /// </summary>
    public class ListOrganizationRequestModel
    {
        public int ParentOrganizationId { get; set; }
        public bool IsPartnersRequire { get; set; }
        public List<Controllers.Filter> Filters { get; } = new List<Controllers.Filter>();
    }

    /// <summary>
    /// One organization of a picker: its id, name and primary mail domain.
    /// </summary>
    public class ListedOrganizationModel
    {
        public int OrganizationId { get; set; }
        public string Name { get; set; }
        public string PrimaryDomainName { get; set; }
    }

    public class ListedOrganizationsModel
    {
        public List<ListedOrganizationModel> Organizations { get; set; } = new List<ListedOrganizationModel>();
    }
}

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A filter of a list request (the field, its value or values, the operator); declared where the controllers
    /// name it, over MVC's own Filter.
    /// </summary>
    public class Filter
    {
        public string Field { get; set; }
        public object Value { get; set; }
        public bool HasDefaultValue { get; set; }
        public string OperatorValue { get; set; }
        public bool IsForceFilter { get; set; }
    }
}
