using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Amazon;
using Amazon.EC2;
using Amazon.EC2.Model;
using Amazon.Runtime;

namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// The EC2 work of an Amazon account in one region (its instances, their power and their
    /// images), over the Amazon EC2 of the setting "AmazonEC2ServiceUrl" (else the region's own).
    /// A refused key pair ends a call with an AmazonEC2Exception "AuthFailure".
    /// </summary>
    public class AmazonEC2Helpers
    {
        #region Fields

        private readonly string _accessKeyId;
        private readonly string _secretAccessKey;
        private readonly string _region;

        #endregion

        #region Constructors

        public AmazonEC2Helpers(string accessKeyId, string secretAccessKey, string region)
        {
            _accessKeyId = accessKeyId;
            _secretAccessKey = secretAccessKey;
            _region = string.IsNullOrEmpty(region) ? "us-east-1" : region;
        }

        #endregion

        #region Account

        /// <summary>
        /// Whether Amazon accepts the key pair: true when it lists the regions with it.
        /// </summary>
        public bool ValidateAccessKeyAndSecretAccessKey(string accessKeyId, string secretAccessKey)
        {
            using (var client = GetEc2Client(accessKeyId, secretAccessKey))
            {
                try
                {
                    client.DescribeRegions(new DescribeRegionsRequest());
                    return true;
                }
                catch (AmazonEC2Exception e) when (e.ErrorCode == "AuthFailure")
                {
                    return false;
                }
            }
        }

        #endregion

        #region Instances

        /// <summary>
        /// Launches one instance of the image (allocationSecurityPool) under the machine's guid (a
        /// repeated launch of the same guid makes no second instance); its first start gives it the
        /// accounts named (administrator, proxy, service, database logins). The administrator's
        /// password is the one given, else one made here. True when the instance was launched.
        /// </summary>
        public bool CreateInstance(string allocationSecurityPool, string vmUserName, string vmPassword,
            string kanProxyUserName, string kanProxyPassword, string kanServiceUserName, string kanServicePassword,
            string kanadaDatabaseUserName, string kanadaDatabasePassword, string acDatabaseUserName, string acDatabasePassword,
            string vmGuid, out string publicIp, out string privateIp, out string instanceId, out string generatedPassword)
        {
            generatedPassword = string.IsNullOrEmpty(vmPassword) ? NewPassword() : vmPassword;
            var script = new StringBuilder("<powershell>\n");
            var accounts = new[]
            {
                new KeyValuePair<string, string>(string.IsNullOrEmpty(vmUserName) ? "Administrator" : vmUserName, generatedPassword),
                new KeyValuePair<string, string>(kanProxyUserName, kanProxyPassword),
                new KeyValuePair<string, string>(kanServiceUserName, kanServicePassword),
                new KeyValuePair<string, string>(kanadaDatabaseUserName, kanadaDatabasePassword),
                new KeyValuePair<string, string>(acDatabaseUserName, acDatabasePassword)
            };
            foreach (var account in accounts.Where(a => !string.IsNullOrEmpty(a.Key) && !string.IsNullOrEmpty(a.Value)))
            {
                script.AppendFormat("net user \"{0}\" \"{1}\" /add /y\nnet user \"{0}\" \"{1}\"\n", account.Key, account.Value);
            }
            script.Append("</powershell>");

            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                var response = client.RunInstances(new RunInstancesRequest
                {
                    ImageId = allocationSecurityPool,
                    MinCount = 1,
                    MaxCount = 1,
                    ClientToken = vmGuid,
                    UserData = Convert.ToBase64String(Encoding.UTF8.GetBytes(script.ToString()))
                });
                var instance = response.Reservation?.Instances?.FirstOrDefault();
                instanceId = instance?.InstanceId;
                publicIp = instance?.PublicIpAddress;
                privateIp = instance?.PrivateIpAddress;
                return instance != null;
            }
        }

        /// <summary>
        /// Changes the instance's type (when one is given) and its name (its Name tag); username is
        /// the name the instance then answers with. True when both were taken.
        /// </summary>
        public bool UpdateInstance(string instanceId, string instanceType, string name, out string username)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                if (!string.IsNullOrEmpty(instanceType))
                {
                    client.ModifyInstanceAttribute(new ModifyInstanceAttributeRequest { InstanceId = instanceId, InstanceType = instanceType });
                }
                client.CreateTags(new CreateTagsRequest
                {
                    Resources = new List<string> { instanceId },
                    Tags = new List<Tag> { new Tag("Name", name) }
                });
                var instance = GetInstance(client, instanceId);
                username = instance?.Tags?.Where(t => t.Key == "Name").Select(t => t.Value).FirstOrDefault();
                return instance != null && username == name;
            }
        }

        /// <summary>
        /// Terminates the instance.
        /// </summary>
        public void DeleteInstance(string instanceId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                client.TerminateInstances(new TerminateInstancesRequest { InstanceIds = new List<string> { instanceId } });
            }
        }

        /// <summary>
        /// Starts (stops) the instance; true when Amazon took it.
        /// </summary>
        public bool StartInstance(string instanceId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                var response = client.StartInstances(new StartInstancesRequest { InstanceIds = new List<string> { instanceId } });
                return response.StartingInstances != null && response.StartingInstances.Any(i => i.InstanceId == instanceId);
            }
        }

        public bool StopInstance(string instanceId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                var response = client.StopInstances(new StopInstancesRequest { InstanceIds = new List<string> { instanceId } });
                return response.StoppingInstances != null && response.StoppingInstances.Any(i => i.InstanceId == instanceId);
            }
        }

        /// <summary>
        /// The instance's state upper-cased (PENDING, RUNNING, STOPPING, STOPPED, …), as
        /// AmazonVmStatus names them; null when Amazon does not know it.
        /// </summary>
        public string GetInstanceStatusByInstanceId(string instanceId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                return GetInstance(client, instanceId)?.State?.Name?.Value?.ToUpperInvariant();
            }
        }

        /// <summary>
        /// The instance's console output (its system log), decoded.
        /// </summary>
        public string GetSystemLogById(string instanceId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                var output = client.GetConsoleOutput(new GetConsoleOutputRequest { InstanceId = instanceId }).Output;
                return string.IsNullOrEmpty(output) ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(output));
            }
        }

        #endregion

        #region Snapshots

        /// <summary>
        /// Takes a snapshot of the instance as an image (described by the id it is taken from);
        /// returns the image's id.
        /// </summary>
        public string CreateInstanceSnapshot(string sourceCloudId, string instanceId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                return client.CreateImage(new CreateImageRequest
                {
                    InstanceId = instanceId,
                    Name = instanceId + "-" + DateTime.UtcNow.ToString("yyyyMMddHHmmss"),
                    Description = sourceCloudId
                }).ImageId;
            }
        }

        /// <summary>
        /// Launches a new instance from the snapshot's image, of the instance's type; returns the new
        /// instance's id.
        /// </summary>
        public string CreateInstanceBySnapShot(string snapShotCloudId, string instanceId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                var instance = GetInstance(client, instanceId);
                var response = client.RunInstances(new RunInstancesRequest
                {
                    ImageId = snapShotCloudId,
                    InstanceType = instance?.InstanceType,
                    MinCount = 1,
                    MaxCount = 1
                });
                return response.Reservation.Instances.First().InstanceId;
            }
        }

        /// <summary>
        /// Removes the snapshot's image.
        /// </summary>
        public void DeleteInstanceSnapshot(string snapShotCloudId)
        {
            using (var client = GetEc2Client(_accessKeyId, _secretAccessKey))
            {
                client.DeregisterImage(new DeregisterImageRequest { ImageId = snapShotCloudId });
            }
        }

        #endregion

        #region Private Methods

        private AmazonEC2Client GetEc2Client(string accessKeyId, string secretAccessKey)
        {
            var config = new AmazonEC2Config();
            var serviceUrl = ConfigurationManager.AppSettings["AmazonEC2ServiceUrl"];
            if (!string.IsNullOrEmpty(serviceUrl))
            {
                config.ServiceURL = serviceUrl;
                config.AuthenticationRegion = _region;
            }
            else
            {
                config.RegionEndpoint = RegionEndpoint.GetBySystemName(_region);
            }
            return new AmazonEC2Client(new BasicAWSCredentials(accessKeyId, secretAccessKey), config);
        }

        private static Instance GetInstance(AmazonEC2Client client, string instanceId)
        {
            var response = client.DescribeInstances(new DescribeInstancesRequest { InstanceIds = new List<string> { instanceId } });
            return response.Reservations?.SelectMany(r => r.Instances ?? new List<Instance>()).FirstOrDefault(i => i.InstanceId == instanceId);
        }

        private static string NewPassword()
        {
            const string characters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789!@#$%";
            var bytes = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return new string(bytes.Select(b => characters[b % characters.Length]).ToArray());
        }

        #endregion
    }
}
