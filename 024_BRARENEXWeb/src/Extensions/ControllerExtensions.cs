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
        /// The Office 365 organizations of the given owner that the signed-in user may act for.
        /// </summary>
        public static IList<SelectListItem> ListOrganization(this Controller controller, int ownerId)
        {
            return Organizations().Where(o => o.OwnerId == ownerId).Select(o => Item(o, false)).ToList();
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
