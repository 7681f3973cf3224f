// Stand-in for the virtual machines of Azure's Resource Manager (Microsoft.Compute/virtualMachines) that the back end's
// AzureOperation makes and powers: a machine PUT into an existing resource group, from an image the stand-in offers in
// a region it has, runs; it is listed in its subscription, started, restarted, powered off, asked its power state
// (instanceView) and deleted. The machines are kept in memory with the other resources.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.AzureService
{
    public partial class AzureServiceStandIn
    {
        #region Properties

        /// <summary>
        /// The power state ("running", "stopped") of the machine of this name; null when there is none.
        /// </summary>
        public string PowerStateOf(string machineName)
        {
            return (string)Machine(machineName)?["properties"]?["powerState"];
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Answers a request to the subscription's virtual machines; false when the request is for another resource.
        /// </summary>
        private bool VirtualMachineAnswer(string method, string[] path, string body, ref int status, out JToken answer)
        {
            answer = null;
            // subscriptions/{s}/providers/Microsoft.Compute/virtualMachines: the machines of the subscription
            if (method == "GET" && path.Length == 5 && path[2].Equals("providers", StringComparison.OrdinalIgnoreCase) && path[4].Equals("virtualMachines", StringComparison.OrdinalIgnoreCase))
            {
                lock (_resources)
                {
                    answer = new JObject { ["value"] = new JArray(_resources.Where(r => IsMachine(r.Key)).Select(r => Described(r.Key, r.Value))) };
                }
                return true;
            }
            // subscriptions/{s}/resourceGroups/{g}/providers/Microsoft.Compute/virtualMachines/{name}[/{action}]
            if (path.Length < 8 || path.Length > 9 || !path[2].Equals("resourcegroups", StringComparison.OrdinalIgnoreCase) || !path[6].Equals("virtualMachines", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            var group = "subscriptions/" + _subscriptionId + "/resourcegroups/" + path[3];
            var key = group + "/" + string.Join("/", path.Skip(4).Take(4));
            lock (_resources)
            {
                _resources.TryGetValue(key, out var machine);
                if (path.Length == 8 && method == "PUT")
                {
                    var resource = JObject.Parse(body);
                    var image = resource["properties"]?["storageProfile"]?["imageReference"];
                    var location = (string)resource["location"];
                    var offered = image != null && _regions.Contains(location, StringComparer.OrdinalIgnoreCase)
                        && _images.Any(i => i.StartsWith(string.Join(":", (string)image["publisher"], (string)image["offer"], (string)image["sku"]) + ":", StringComparison.OrdinalIgnoreCase));
                    if (!_resources.ContainsKey(group))
                    {
                        status = 404;
                        answer = Error("ResourceGroupNotFound", path[3]);
                    }
                    else if (machine == null && !offered)
                    {
                        status = 404;
                        answer = Error("PlatformImageNotFound", image?.ToString(Newtonsoft.Json.Formatting.None) ?? "no image");
                    }
                    else
                    {
                        status = machine == null ? 201 : 200;
                        resource["name"] = path[7];
                        resource["properties"]["powerState"] = (string)machine?["properties"]?["powerState"] ?? "running";
                        _resources[key] = resource;
                        answer = Described(key, resource);
                    }
                    return true;
                }
                if (machine == null)
                {
                    status = 404;
                    answer = Error("ResourceNotFound", path[7]);
                    return true;
                }
                if (path.Length == 8 && method == "GET")
                {
                    answer = Described(key, machine);
                }
                else if (path.Length == 8 && method == "DELETE")
                {
                    _resources.Remove(key);
                    answer = new JObject();
                }
                else if (path.Length == 9 && method == "GET" && path[8] == "instanceView")
                {
                    answer = new JObject { ["statuses"] = new JArray(new JObject { ["code"] = "PowerState/" + machine["properties"]["powerState"] }) };
                }
                else if (path.Length == 9 && method == "POST" && (path[8] == "start" || path[8] == "restart" || path[8] == "powerOff"))
                {
                    machine["properties"]["powerState"] = path[8] == "powerOff" ? "stopped" : "running";
                    status = 202;
                    answer = new JObject();
                }
                else
                {
                    status = 404;
                    answer = Error("NotFound", string.Join("/", path));
                }
            }
            return true;
        }

        private JObject Machine(string machineName)
        {
            lock (_resources)
            {
                return _resources.Where(r => IsMachine(r.Key) && r.Key.EndsWith("/" + machineName, StringComparison.OrdinalIgnoreCase)).Select(r => r.Value).FirstOrDefault();
            }
        }

        private static bool IsMachine(string key)
        {
            var parts = key.Split('/');
            return parts.Length == 8 && parts[6].Equals("virtualMachines", StringComparison.OrdinalIgnoreCase);
        }

        private static JObject Described(string key, JObject machine)
        {
            var described = (JObject)machine.DeepClone();
            described["id"] = "/" + key;
            return described;
        }

        #endregion
    }
}
