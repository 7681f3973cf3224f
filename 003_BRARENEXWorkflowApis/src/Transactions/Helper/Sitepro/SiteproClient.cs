using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The site builder's API as the websites transaction calls it: the builder at the configured
    /// address, signed in with the configured user, is asked to open a website and answers the
    /// address its editor is launched at.
    /// </summary>
    public static class SiteproClient
    {
        private class LaunchAnswer
        {
            [JsonProperty("url")]
            public string Url { get; set; }

            [JsonProperty("error")]
            public string Error { get; set; }
        }

        public static SiteproLaunchDto Launch(string builderUrl, string userName, string password, string websiteName, string websitePath)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password)));
                var body = JsonConvert.SerializeObject(new { domain = websiteName, path = websitePath });
                var response = client.PostAsync(builderUrl.TrimEnd('/') + "/api/sites/launch", new StringContent(body, Encoding.UTF8, "application/json")).Result;
                var answer = JsonConvert.DeserializeObject<LaunchAnswer>(response.Content.ReadAsStringAsync().Result) ?? new LaunchAnswer();
                return new SiteproLaunchDto
                {
                    APIURL = answer.Url,
                    IsSuccess = response.IsSuccessStatusCode && !string.IsNullOrEmpty(answer.Url),
                    Message = answer.Error ?? (string.IsNullOrEmpty(answer.Url) ? WebsiteMessages.SiteproNoAnswer : null)
                };
            }
        }
    }
}
