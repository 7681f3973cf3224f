using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.VLAN;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each method blocks on .Result, so a call holds the request thread until the back end
    /// answers. Methods without a try block let transport and deserialization failures reach the
    /// caller as an AggregateException.
    /// </summary>
    public class VLANsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Add VLAN
        /// </summary>
        public VLANModel AddVLAN(VLANModel VLANs)
        {

            // The model is sent as a JSON body. Any exception thrown here or while reading the
            // response reaches the caller, because this method has no try block.
            HttpResponseMessage httpResponse = Client.PostAsJsonAsync(Constants.SERVICE_CLIENT_ADD_VLAN_URL, VLANs).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                var vmModel = httpResponse.Content.ReadAsAsync<VLANModel>().Result;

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

            HttpResponseMessage httpResponse = Client.PostAsJsonAsync(Constants.SERVICE_CLIENT_UPDATE_VLAN_URL, vlanDetail).Result;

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
            // The current user's id is added as the last path segment, so the back end receives
            // both the VLAN and the acting user. Example: VLAN 7 with user 3 gives ".../7/3".
            string url = string.Format("{0}/{1}/{2}", Constants.SERVICE_CLIENT_DELETE_VLAN_URL, vlanId, UserContext.UserId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;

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
            // Unlike the other lookups, this one never returns null for a failed status. It
            // returns a model whose Status carries "VM_NOT_FOUND", so callers must check Status
            // rather than test for null.
            string url = string.Format("{0}/{1}", Constants.SERVICE_CLIENT_GET_VLAN_DETAIL_URL, vlanId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                var vmDetail = httpResponse.Content.ReadAsAsync<VLANModel>().Result;
                // A success response with an empty body still yields null here, even though
                // failures yield a model.
                return vmDetail;
            }
            return new VLANModel { Status = StatusModel.ErrorStatus("VM_NOT_FOUND") };
        }


        /// <summary>
        /// Get All VLAns
        /// </summary>
        public VLANsModel GetAllVLANs(VLANsSearchModel vlanDetail)
        {
            try
            {
                // Formatting a single placeholder yields the constant unchanged. The request URL
                // is exactly the configured address.
                var uri = string.Format("{0}", Constants.SERVICE_CLIENT_GET_ALL_VLANS_URL);

                // The search criteria travel as a POST body rather than a query string, so adding
                // filter fields needs no URL change.
                HttpResponseMessage httpResponse = Client.PostAsJsonAsync(uri, vlanDetail).Result;

                if (httpResponse.IsSuccessStatusCode)
                {

                    var vlansModel = httpResponse.Content.ReadAsAsync<VLANsModel>().Result;

                    if (vlansModel != null)
                        return vlansModel;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers see null for a failure status,
                // an empty body and a thrown error alike.
                LogHelper.LogError(ex);
            }

            return null;
        }
        /// <summary>
        /// Assign VLANs to User
        /// </summary>
        public StatusModel AssignVLANs2User(AssignVLANsModel vlanDetail)
        {
            try
            {
                HttpResponseMessage httpResponse = Client.PostAsJsonAsync(Constants.SERVICE_CLIENT_ASSIGN_VLAN2USER_URL, vlanDetail).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var statusModel = httpResponse.Content.ReadAsAsync<StatusModel>().Result;

                    if (statusModel != null)
                        return statusModel;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.InnerException);

            }
            return null;

        }

        /// <summary>
        /// Delete VLAN assigned to a user
        /// </summary>
        public StatusModel DeleteAssignedVLAN(int vlanId, int userId)
        {
            // The path order is VLAN id first, then user id. Swapping the two arguments would
            // target a different assignment without any error.
            string url = string.Format("{0}/{1}/{2}", Constants.SERVICE_CLIENT_DELETE_ASSIGNED_VLAN_URL, vlanId, userId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;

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
                // The name becomes a path segment exactly as passed, without encoding.
                string uri = string.Format("{0}/{1}", Constants.SERVICE_CLIENT_IS_VLANNAME_AVAILABLE_URL, vlanName);
                HttpResponseMessage httpResponse = Client.GetAsync(uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var statusModel = httpResponse.Content.ReadAsAsync<StatusModel>().Result;

                    if (statusModel != null)
                        return statusModel;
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
