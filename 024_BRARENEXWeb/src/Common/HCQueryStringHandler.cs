/*
 * Checks the query string of each request once session state is acquired, and ends the request
 * with an HttpException when a check fails. Values of keys containing "encryptkey" are cut at any
 * '?', run through HCUrlHelper.HCEncode and compared with a fixed string. All other keys,
 * including a null key, have their value checked by HCUrlHelper.IsEncoded along with the request's
 * path details.
 */
using System;
using System.Linq;
using System.Web;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Web.Common
{
    public class HCQueryStringHandler : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            // Subscribing here means the check runs for each request handled by this application.
            application.AcquireRequestState += AcquireRequestStateHandler;
        }

        public void Dispose()
        {
        }

        ///* This method will be called when 
        // * ASP.net acquire session state*/

        public void AcquireRequestStateHandler(object sender, EventArgs e)
        {
            var application = (HttpApplication)sender;

            var request = application.Context.Request;

            var queryStringCollection = request.QueryString;

            var decodeStatic = "ENCODED_ACCESS_KEY_PLACEHOLDER";

            // A query string with no named keys skips every check.
            if (!request.QueryString.HasKeys()) return;

            foreach (var queryStringKey in queryStringCollection.AllKeys)
            {
                // A null key, from a bare value with no '=', is sent to the else branch. The match
                // is case-sensitive and finds the text anywhere in the key, e.g. "myencryptkey1".
                if (queryStringKey != null && queryStringKey.Contains("encryptkey"))
                {
                    var encrptedString = request.QueryString[queryStringKey];
                    if (encrptedString.Split('?').Length > 0)
                    {
                        // Keeps only the text before the first '?', e.g. "abc?x=1" gives "abc".
                        encrptedString = encrptedString.Split('?')[0];
                    }
                    var encrptedQueryString = HCUrlHelper.HCEncode(encrptedString);

                    // Only a non-blank encoded result that differs from decodeStatic is rejected,
                    // so a blank result lets the key pass.
                    if (!string.IsNullOrWhiteSpace(encrptedQueryString) && encrptedQueryString != decodeStatic)
                    {
                        throw new HttpException("Invalid access.");
                    }
                }
                else
                {
                    var querString = request.QueryString[queryStringKey];
                    var querString2 = request.QueryString[queryStringKey];
                    // For a repeated key, the indexer joins the values with commas, e.g.
                    // "?id=1&id=2" gives "1,2". GetValues returns them separately.
                    var isMultipleVals = request.QueryString.GetValues(queryStringKey);

                    if (isMultipleVals != null && isMultipleVals.Length > 1)
                    {
                        // When a key repeats, its first and last values are checked. Otherwise
                        // both arguments are the same single value.
                        querString = isMultipleVals.FirstOrDefault();
                        querString2 = isMultipleVals.LastOrDefault();
                    }

                    if (!HCUrlHelper.IsEncoded(querString, querString2,
                        request.AnonymousID, request.ApplicationPath,
                        request.AppRelativeCurrentExecutionFilePath, request.FilePath, request.Path,
                        request.CurrentExecutionFilePath, request.CurrentExecutionFilePath))
                    {
                        throw new HttpException("Invalid access.");
                    }
                }
            }
        }
    }
}
