using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Office365;
using Newtonsoft.Json;

namespace BRARENEX.Web.Extensions
{
    /// <summary>
    /// The organization lists the panel's forms offer, asked of the back end for the signed-in user.
    /// </summary>
    public static class ControllerExtensions
    {
        /// <summary>
        /// The Office 365 organizations the signed-in user may act for, the given one selected.
        /// </summary>
        public static IList<SelectListItem> ListOrganizationLocation(this Controller controller, int organizationId)
        {
            return Organizations().Select(o => Item(o, o.OrganizationId == organizationId)).ToList();
        }

        /// <summary>
        /// The given Office 365 organization, selected, if the signed-in user may act for it.
        /// </summary>
        public static IList<SelectListItem> ListOrganization(this Controller controller, int organizationId)
        {
            return Organizations().Where(o => o.OrganizationId == organizationId).Select(o => Item(o, true)).ToList();
        }

        /// <summary>
        /// The collection as a JSON object of its names and values, e.g. {"organizationAssigned":"1"}.
        /// </summary>
        public static string ToJsonString(this NameValueCollection values)
        {
            return JsonConvert.SerializeObject(values.AllKeys.ToDictionary(key => key, key => values[key]));
        }

        private static IEnumerable<Office365OrganizationModel> Organizations()
        {
            return new Office365OrganizationsServiceClient().GetAllOrganizations(new Office365OrganizationSearchModel()).Organizations
                   ?? new List<Office365OrganizationModel>();
        }

        private static SelectListItem Item(Office365OrganizationModel organization, bool selected)
        {
            return new SelectListItem { Value = organization.OrganizationId.ToString(), Text = organization.SystemName, Selected = selected };
        }
    }
}
