/*
 * Wraps the back end's VLAN routes: add, update, delete, detail, listing, assignment to a user,
 * removal of that assignment, and a name-availability check. Each method makes one blocking HTTP
 * call through the inherited Client and reads a typed body when the status is a success. Failures
 * are handled differently by method. Most return null, while GetVLANDetail returns a VLANModel
 * that carries an error status. Only GetAllVLANs, AssignVLANs2User and IsVLANNameAvailable catch
 * exceptions. The other methods let network and deserialization errors propagate to the caller.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using BRARENEX.Common.HttpRequest;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.VLAN;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class VLANsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Add VLAN
        /// </summary>
        public VLANModel AddVLAN(VLANModel VLANs)
        {

            // The VLANs model is posted as JSON to the add route. The caller gets the VLAN the
            // back end reads back, not the posted object.
            HttpResponseMessage httpResponse = Client.PostAsJsonAsync(Constants.SERVICE_CLIENT_ADD_VLAN_URL, VLANs).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                var vmModel = httpResponse.Content.ReadAsAsync<VLANModel>().Result;

                // A success whose body reads as null still yields null, so callers cannot tell it
                // apart from a failed status.
                if (vmModel != null)
                    return vmModel;
            }

            return null;
        }
        /// <summary>
        /// Update VLAN
        /// </summary>
        public StatusModel UpdateVLAN(VLANModel vlanDetail)
        {

            // The VLAN id goes into the path as well as the body. For example, VLANId 5 gives a
            // PUT of ".../5".
            HttpResponseMessage httpResponse = Client.PutAsJsonAsync(string.Format("{0}/{1}", Constants.SERVICE_CLIENT_UPDATE_VLAN_URL, vlanDetail.VLANId), vlanDetail).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                var vmModel = httpResponse.Content.ReadAsAsync<StatusModel>().Result;

                if (vmModel != null)
                    return vmModel;
            }

            return null;
        }
        /// <summary>
        /// Delete VLAN
        /// </summary>
        public StatusModel DeleteVLAN(int vlanId)
        {
            // The back end takes the acting user from the call's token. Example: VLAN 7 gives
            // a DELETE of ".../7".
            string url = string.Format("{0}/{1}", Constants.SERVICE_CLIENT_DELETE_VLAN_URL, vlanId);
            HttpResponseMessage httpResponse = Client.DeleteAsync(url).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                var statusModel = httpResponse.Content.ReadAsAsync<StatusModel>().Result;

                if (statusModel != null)
                    return statusModel;
            }

            return null;

        }
        /// <summary>
        /// Get VLAN Details by vlanId
        /// </summary>
        public VLANModel GetVLANDetail(int vlanId)
        {
            string url = string.Format("{0}/{1}", Constants.SERVICE_CLIENT_GET_VLAN_DETAIL_URL, vlanId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                var vmDetail = httpResponse.Content.ReadAsAsync<VLANModel>().Result;
                return vmDetail;
            }
            // A failed status does not give null here. Instead, callers get a VLANModel whose
            // Status carries the "VM_NOT_FOUND" code. A success whose body reads as null is still
            // returned as null.
            return new VLANModel { Status = StatusModel.ErrorStatus("VM_NOT_FOUND") };
        }


        /// <summary>
        /// Get All VLAns
        /// </summary>
        public VLANsModel GetAllVLANs(VLANsSearchModel vlanDetail)
        {
            try
            {
                var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_ALL_VLANS_URL);

                // The search criteria's set values travel in the query string of a GET, by name,
                // so adding filter fields needs no URL change.
                HttpClient<VLANsSearchModel>.AddFilterParams(ref uri, vlanDetail);
                HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {

                    var vlansModel = httpResponse.Content.ReadAsAsync<VLANsModel>().Result;

                    if (vlansModel != null)
                        return vlansModel;
                }

            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

            // Null covers a caught exception, a failed status and a body that reads as null alike.
            return null;
        }
        /// <summary>
        /// Assign VLANs to User
        /// </summary>
        public StatusModel AssignVLANs2User(AssignVLANsModel vlanDetail)
        {
            try
            {
                // The model's UserId forms the second path segment, and the whole model, including
                // that id, is sent as the PUT body.
                HttpResponseMessage httpResponse = Client.PutAsJsonAsync(string.Format("{0}/{1}", Constants.SERVICE_CLIENT_ASSIGN_VLAN2USER_URL, vlanDetail.UserId), vlanDetail).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var statusModel = httpResponse.Content.ReadAsAsync<StatusModel>().Result;

                    if (statusModel != null)
                        return statusModel;
                }
            }
            catch (Exception ex)
            {
                // Here ex.InnerException, not ex itself, is handed to Logger.Error.
                Logger.Error(ex.InnerException);

            }
            return null;

        }

        /// <summary>
        /// Delete VLAN assigned to a user
        /// </summary>
        public StatusModel DeleteAssignedVLAN(int vlanId, int userId)
        {
            // For example, VLAN 7 and user 3 give a DELETE of ".../7/user/3". The VLAN id always
            // comes before the user id.
            string url = string.Format("{0}/{1}/user/{2}", Constants.SERVICE_CLIENT_DELETE_ASSIGNED_VLAN_URL, vlanId, userId);
            HttpResponseMessage httpResponse = Client.DeleteAsync(url).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                var statusModel = httpResponse.Content.ReadAsAsync<StatusModel>().Result;

                if (statusModel != null)
                    return statusModel;
            }

            return null;
        }

        /// <summary>
        /// IsVLANNameAvailable
        /// </summary>
        public StatusModel IsVLANNameAvailable(string vlanName)
        {
            try
            {
                // The back end's VLAN list, searched by the name: the name is available when no
                // VLAN listed holds it exactly.
                string uri = Constants.SERVICE_CLIENT_IS_VLANNAME_AVAILABLE_URL + Constants.AddQueryParameters("VLANName", vlanName);
                HttpResponseMessage httpResponse = Client.GetAsync(uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var vlansModel = httpResponse.Content.ReadAsAsync<VLANsModel>().Result;

                    // IsSuccess is true when the list is null or when no entry equals the name
                    // ignoring case. For example, checking "Lan1" against a listed "LAN1" gives
                    // false. A body that reads as null falls through to the null return.
                    if (vlansModel != null)
                        return new StatusModel { IsSuccess = vlansModel.VLANList == null || !vlansModel.VLANList.Any(v => string.Equals(v.VLANName, vlanName, StringComparison.OrdinalIgnoreCase)) };
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

            return null;
        }

    }
}
