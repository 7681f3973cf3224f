using System;
using System.Linq;
using System.Net.Http;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Azure.InputModels;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Azure
{
    /// <summary>
    /// The virtual machines of an account's subscription at the Resource Manager: made in the network of
    /// PerformCSPActions, resized, powered, asked their power state and deleted. A machine is found by its name
    /// among the machines of the subscription.
    /// </summary>
    public static partial class AzureOperation
    {
        #region Virtual Machines

        /// <summary>
        /// Makes the machine of the image "publisher:offer:sku[:version]" in the account's network (made first when
        /// absent) with its administrator; Failure with Azure's answer as the message when it is refused or the
        /// subscription already has a machine of the name.
        /// </summary>
        public static StatusDto CreateVirtualMachine(AzureDto azure, string userName, string subscriptionId, string location,
            string machineName, string vmSize, string imageReference, string adminName, string adminPassword)
        {
            var status = PerformCSPActions(azure, userName, subscriptionId, location);
            if (!status.IsSuccess)
            {
                return status;
            }
            var image = (imageReference ?? "").Split(':');
            using (var client = SignIn(userName, azure.AL_ClientSecret, azure.AL_TenantID))
            {
                // a PUT of a name in use would change that machine: the name is refused instead
                if ((Get(client, "subscriptions/" + subscriptionId + "/providers/Microsoft.Compute/virtualMachines") ?? new JArray())
                    .Any(m => string.Equals((string)m["name"], machineName, StringComparison.OrdinalIgnoreCase)))
                {
                    status.IsSuccess = false;
                    status.Status = StatusCodes.Failure;
                    status.Message = "Azure already has a virtual machine " + machineName + ".";
                    return status;
                }
                var group = string.Format("subscriptions/{0}/resourcegroups/{1}", subscriptionId, azure.NetworkResourceGroup);
                var machine = new JObject
                {
                    ["location"] = location,
                    ["properties"] = new JObject
                    {
                        ["hardwareProfile"] = new JObject { ["vmSize"] = vmSize },
                        ["storageProfile"] = new JObject
                        {
                            ["imageReference"] = new JObject
                            {
                                ["publisher"] = image[0], ["offer"] = image.Length > 1 ? image[1] : null, ["sku"] = image.Length > 2 ? image[2] : null,
                                ["version"] = image.Length > 3 ? image[3] : "latest"
                            }
                        },
                        ["osProfile"] = new JObject { ["computerName"] = machineName, ["adminUsername"] = adminName, ["adminPassword"] = adminPassword },
                        ["networkProfile"] = new JObject
                        {
                            ["subnet"] = "/" + group + "/providers/Microsoft.Network/virtualNetworks/" + azure.NetworkName + "/subnets/" + azure.NetworkSubnetName
                        }
                    }
                };
                status.IsSuccess = Put(client, group + "/providers/Microsoft.Compute/virtualMachines/" + machineName, machine, out string error);
                status.Status = status.IsSuccess ? StatusCodes.Success : StatusCodes.Failure;
                status.Message = error;
            }
            return status;
        }

        /// <summary>
        /// Gives the machine another size.
        /// </summary>
        public static StatusDto ResizeVirtualMachine(string userName, string password, string tenantId, string subscriptionId, string machineName, string vmSize)
        {
            return OnMachine(userName, password, tenantId, subscriptionId, null, machineName, (client, path) =>
            {
                var machine = (JObject)JToken.Parse(client.GetAsync(path + "?api-version=2021-04-01").Result.Content.ReadAsStringAsync().Result);
                machine.Remove("id");
                machine["properties"]["hardwareProfile"] = new JObject { ["vmSize"] = vmSize };
                Put(client, path, machine, out string error);
                return error;
            });
        }

        /// <summary>
        /// Runs the power action ("start", "restart", "powerOff") on the machine (in the location, when one is given).
        /// </summary>
        public static StatusDto PowerVirtualMachine(string userName, string password, string tenantId, string subscriptionId, string location, string machineName, string action)
        {
            return OnMachine(userName, password, tenantId, subscriptionId, location, machineName, (client, path) =>
            {
                var answer = client.PostAsync(path + "/" + action + "?api-version=2021-04-01", new StringContent("")).Result;
                return answer.IsSuccessStatusCode ? null : answer.Content.ReadAsStringAsync().Result;
            });
        }

        public static StatusDto DeleteVirtualMachine(string userName, string password, string tenantId, string subscriptionId, string machineName)
        {
            return OnMachine(userName, password, tenantId, subscriptionId, null, machineName, (client, path) =>
            {
                var answer = client.DeleteAsync(path + "?api-version=2021-04-01").Result;
                return answer.IsSuccessStatusCode ? null : answer.Content.ReadAsStringAsync().Result;
            });
        }

        /// <summary>
        /// The machine's power state as Azure names it ("running", "stopped", …) in the Status; Failure when
        /// there is no such machine or Azure refuses the account.
        /// </summary>
        public static StatusDto GetVirtualMachineState(string userName, string password, string tenantId, string subscriptionId, string machineName)
        {
            string state = null;
            var status = OnMachine(userName, password, tenantId, subscriptionId, null, machineName, (client, path) =>
            {
                var answer = client.GetAsync(path + "/instanceView?api-version=2021-04-01").Result;
                var view = JObject.Parse(answer.Content.ReadAsStringAsync().Result);
                state = ((view["statuses"] as JArray) ?? new JArray()).Select(s => (string)s["code"])
                    .Where(c => c != null && c.StartsWith("PowerState/")).Select(c => c.Substring("PowerState/".Length)).FirstOrDefault();
                return answer.IsSuccessStatusCode && state != null ? null : view.ToString();
            });
            if (status.IsSuccess)
            {
                status.Status = state;
            }
            return status;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs the work (which answers Azure's error, null when done) on the path of the machine of this name.
        /// </summary>
        private static StatusDto OnMachine(string userName, string password, string tenantId, string subscriptionId, string location, string machineName, Func<HttpClient, string, string> work)
        {
            var status = new StatusDto { Status = StatusCodes.Failure };
            using (var client = SignIn(userName, password, tenantId))
            {
                if (client == null)
                {
                    status.Message = "Azure refused the account.";
                    return status;
                }
                var machine = (Get(client, "subscriptions/" + subscriptionId + "/providers/Microsoft.Compute/virtualMachines") ?? new JArray())
                    .FirstOrDefault(m => string.Equals((string)m["name"], machineName, StringComparison.OrdinalIgnoreCase)
                        && (string.IsNullOrEmpty(location) || string.Equals((string)m["location"], location, StringComparison.OrdinalIgnoreCase)));
                if (machine == null)
                {
                    status.Message = "Azure has no virtual machine " + machineName + ".";
                    return status;
                }
                status.Message = work(client, ((string)machine["id"]).TrimStart('/'));
                status.IsSuccess = status.Message == null;
                status.Status = status.IsSuccess ? StatusCodes.Success : StatusCodes.Failure;
            }
            return status;
        }

        #endregion
    }
}
