/*
 * Runs enable, disable and one-click-login requests against a JSON anti-spam API for one service
 * domain. Each public method builds a GET URL from the credentials in SpamExpertsDto, fetches it
 * with GetHttpResponse, then turns the body into a StatusDto through ParseResponse.
 * GetHttpResponse never throws: on failure it returns a marker string that ParseResponse cannot
 * read as JSON, so transport errors end up as IsSuccess false. The last body and parsed response
 * stay in the instance fields until the next call overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using DynamicExpresso;
using Newtonsoft.Json;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Logging;
using System.Net.Http.Headers;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.AntiSpam
{
    public class SpamExperts : AntiSpamBase
    {
        /// <summary>
        /// Maps the "messages" object of a reply. An error entry decides failure, and the first
        /// notice entry is the fallback success text.
        /// </summary>
        public class Message
        {
            [JsonProperty("success")]
            public string[] _successMessages;
            [JsonProperty("error")]
            public string[] _errorMessages;
            [JsonProperty("notice")]
            public string[] _noteMessages;
        }

        public class APIResponse
        {
            [JsonProperty("messages")]
            public Message _messages;
            [JsonProperty("result")]
            public string[] _results;
            public Dictionary<string, string> _resultsDictionary;
        }

        /// <summary>
        /// Both fields are overwritten by every public call and keep the result of the latest
        /// request.
        /// </summary>
        APIResponse _response;
        string _body;

        public override StatusDto EnableAntiSpam(SpamExpertsDto input)
        {
            var result = new StatusDto
            {
                IsSuccess = false,
                Message = ""
            };
            var url = BuildApiUrl(input, "service_domain_enable", input.ServiceDomain, "");
            _body = GetHttpResponse(url);
            // The placeholder result above is discarded here. The message is replaced only on
            // success, so on failure the caller sees the error text.
            result = ParseResponse(_body);
            if (result.IsSuccess)
            {
                result.Message = "Enabling AntiSpam : Done.";
            }
            return result;
        }

        public override StatusDto DisableAntiSpam(SpamExpertsDto input)
        {
            var result = new StatusDto
            {
                IsSuccess = false,
                Message = ""
            };
            var url = BuildApiUrl(input, "service_domain_disable", input.ServiceDomain, "");
            _body = GetHttpResponse(url);
            result = ParseResponse(_body);
            if (result.IsSuccess)
            {
                result.Message = "Disabling AntiSpam : Done.";
            }
            return result;
        }

        public override string GetOneClickAccessURL(SpamExpertsDto input)
        {
            var url = BuildApiUrl(input, "sso_setup", input.ServiceDomain, "token_only");
            _body = GetHttpResponse(url);
            var status = ParseResponse(_body);
            // With "token_only", a successful reply's first "result" entry is passed back as the
            // link.
            string loginLink = status.IsSuccess ? status.Message : null;

            return loginLink;
        }

        private string GetHttpResponse(string url)
        {
            try
            {
                using (var req = new HttpClient())
                {
                    req.Timeout = TimeSpan.FromHours(1);
                    req.DefaultRequestHeaders.Add("User-Agent", "GalviRix Api Gateway");
                    req.DefaultRequestHeaders.Add("USER-AGENT", "GalviRix Api Gateway");
                    req.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Blocks on the async calls. The one-hour timeout above bounds how long a
                    // request can wait.
                    var response = req.GetAsync(url).Result;
                    var data = response.Content.ReadAsStringAsync().Result;

                    // A 302 with a Location header is followed by a fresh recursive call to the
                    // new URL. Any other status, including errors, returns its body unchanged for
                    // ParseResponse to judge.
                    if (response.StatusCode == HttpStatusCode.Found && response.Headers.Location != null)
                    {
                        string locationUrl = response.Headers.Location.AbsoluteUri;
                        return GetHttpResponse(locationUrl);
                    }

                    return data;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                // This text is not JSON, so ParseResponse fails to deserialize it and reports
                // IsSuccess false with the parser's message.
                return "HC_ERR: APIErrorResult";
            }
        }

        private string BuildApiUrl(SpamExpertsDto cfg, string action, string SERVICE_DOMAIN, string other)
        {
            // Example: a base "host/" is trimmed to "host" before "/api/2.0/json.php?…" is added.
            // User, key and domain are escaped, but action and other are inserted as given. The
            // URL always ends with "&" plus other, so an empty other leaves a trailing "&".
            return $"{(cfg.APIURL ?? "").TrimEnd('/')}/api/2.0/json.php?user={Uri.EscapeDataString(cfg.AntseApiCredUname ?? "")}&key={Uri.EscapeDataString(cfg.AntseApiCredPass ?? "")}&_cmd={action}&service_domain={Uri.EscapeDataString(SERVICE_DOMAIN ?? "")}&{other}";
        }

        private StatusDto ParseResponse(String message) {
            var status = new StatusDto
            {
                IsSuccess = false,
                Message = ""
            };

            try
            {
                var settings = new JsonSerializerSettings();
                _response = JsonConvert.DeserializeObject<APIResponse>(message, settings);
                if ((null != _response) && (null != _response._messages) && (null != _response._messages._errorMessages) && _response._messages._errorMessages.Length > 0)
                {
                    // Example: errors ["a","b"] give "[SpamExpertError] - a[SpamExpertError] - b"
                    // with no separator.
                    for (var i = 0; i < _response._messages._errorMessages.Length; ++i)
                    {
                        status.Message += ("[SpamExpertError] - " + _response._messages._errorMessages[i]);
                    }
                    status.IsSuccess = false;
                }
                else
                {
                    // Precedence: the first "result" entry, otherwise each dictionary pair as "|
                    // key:value", otherwise the first notice. Results ["x","y"] give "x".
                    if (_response._results != null && _response._results.Length > 0)
                    {
                        status.Message = _response._results[0];
                    }
                    else if(_response._resultsDictionary != null)
                    {
                        foreach (var item in _response._resultsDictionary)
                        {
                            status.Message = status.Message + "| " + item.Key + ":" + item.Value;
                        }
                    }
                    else
                    {
                        status.Message = _response._messages._noteMessages[0];
                    }
                    status.IsSuccess = true;
                }
            }
            catch(Exception ex)
            {
                // This also catches a null reply or a missing notice array in the else branch, and
                // turns it into a failure carrying the exception text.
                status.IsSuccess = false;
                status.Message = ex.Message;
            }
            
            return status;
        }
    }
}
