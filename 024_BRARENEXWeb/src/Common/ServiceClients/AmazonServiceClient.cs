using Newtonsoft.Json;
using BRARENEX.Web.Models.Amazon;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    //Amazon Service Client
    public class AmazonServiceClient : ServiceClientBase
    {
        /// <summary>
        /// gets the Amazon Details
        /// </summary>
        /// <param name="input"></param>
        /// <returns>Amazon Details</returns>
        public AmazonDetailsModel GetAmazonSettings(AmazonModel input)
        {
            // The account settings are posted as a body rather than passed in the query, so the
            // whole input model travels to the backend.
            var result = HTTPPostASync<AmazonModel, AmazonDetailsModel>("AmazonAccount/GetAmazonSettings", input);
            return result;
        }

        /// <summary>
        /// Gets all Amazon OS Templates
        /// </summary>
        /// <param name="input"></param>
        /// <returns>All Amazon OS Templates</returns>
        public CloudOsTemplatesModel GetAllAmazonOsTemplates(CloudOsTemplateSearchModel input)
        {
            // The search's set values go into the query of a GET.
            var uri = new System.UriBuilder(APIUrl + Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL);
            BRARENEX.Common.HttpRequest.HttpClient<CloudOsTemplateSearchModel>.AddFilterParams(ref uri, input);
            var result = Get<CloudOsTemplatesModel>(uri.Uri.ToString());
            return result;
        }

        /// <summary>
        /// Add an Amazon OS Template
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Amazon OSTemplate</returns>
        public CloudOsTemplateModel AddAmazonOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = HTTPPostASync<CloudOsTemplateModel, CloudOsTemplateModel>(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL, osTemplate);
            return result;
        }

        /// <summary>
        /// Update an Amazon Os Template
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Amazon Os Template</returns>
        public CloudOsTemplateModel UpdateAmazonOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = Client.PutAsJsonAsync(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplate.CloudOsTemplateId, osTemplate).Result.Content.ReadAsAsync<CloudOsTemplateModel>().Result;
            return result;
        }

        /// <summary>
        /// Deletes an Amazon OS Template
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Status</returns>
        public StatusModel DeleteAmazonOsTemplate(int osTemplateId)
        {
            // The id is the route's last segment and no body is sent.
            var result = Client.DeleteAsync(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplateId).Result.Content.ReadAsAsync<StatusModel>().Result;
            return result;
        }

        /// <summary>
        /// Gets Amazon OsTemplate Details
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Amazon OsTemplate Details</returns>
        public CloudOsTemplateModel GetAmazonOsTemplateDetails(int osTemplateId)
        {
            var result = Get<CloudOsTemplateModel>(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplateId);
            return result;
        }

        /// <summary>
        /// Gets Amazon VHD Details
        /// </summary>
        /// <returns>Amazon VHD Details</returns>
        public VHDDetailsModel GetDiskDetails(int osTemplateId)
        {
            // The lookup is keyed by the template id, not a disk id, so a template must exist
            // before its disk details can be read.
            var result = Get<VHDDetailsModel>(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplateId + "/inpect-disk");
            return result;
        }

        #region Key pairs

        private System.Security.Cryptography.RSACryptoServiceProvider _ec2KeyMaker;

        /// <summary>
        /// Readies the maker of EC2 key pairs (RSA 2048, as EC2 makes them).
        /// </summary>
        public System.Security.Cryptography.RSACryptoServiceProvider GetEc2Client()
        {
            return _ec2KeyMaker = new System.Security.Cryptography.RSACryptoServiceProvider(2048);
        }

        /// <summary>
        /// Makes a key pair: its name, type, public key (base64 DER), private key (PEM) and
        /// fingerprint (MD5 of the public key, colon-separated).
        /// </summary>
        public string[] CreateEc2KeyPair(string pairName)
        {
            var rsa = _ec2KeyMaker ?? GetEc2Client();
            var p = rsa.ExportParameters(true);
            var publicKey = Der(0x30, Der(0x02, Unsigned(p.Modulus)), Der(0x02, Unsigned(p.Exponent)));
            var privateKey = Der(0x30, Der(0x02, new byte[] { 0 }), Der(0x02, Unsigned(p.Modulus)), Der(0x02, Unsigned(p.Exponent)), Der(0x02, Unsigned(p.D)),
                Der(0x02, Unsigned(p.P)), Der(0x02, Unsigned(p.Q)), Der(0x02, Unsigned(p.DP)), Der(0x02, Unsigned(p.DQ)), Der(0x02, Unsigned(p.InverseQ)));
            var pem = "-----BEGIN RSA PRIVATE KEY-----\n" + System.Convert.ToBase64String(privateKey, System.Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n")
                      + "\n-----END RSA PRIVATE KEY-----\n";
            string fingerPrint;
            using (var md5 = System.Security.Cryptography.MD5.Create())
                fingerPrint = string.Join(":", System.Linq.Enumerable.Select(md5.ComputeHash(publicKey), b => b.ToString("x2")));
            return new[] { pairName, "rsa", System.Convert.ToBase64String(publicKey), pem, fingerPrint };
        }

        private static byte[] Unsigned(byte[] value)
        {
            return value.Length > 0 && value[0] >= 0x80 ? System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(new byte[] { 0 }, value)) : value;
        }

        private static byte[] Der(byte tag, params byte[][] parts)
        {
            var content = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.SelectMany(parts, b => b));
            var length = content.Length < 0x80 ? new[] { (byte)content.Length }
                : content.Length < 0x100 ? new byte[] { 0x81, (byte)content.Length } : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(System.Linq.Enumerable.Concat(new[] { tag }, length), content));
        }

        #endregion
    }
}
