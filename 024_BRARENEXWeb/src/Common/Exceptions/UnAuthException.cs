/*
 * An exception for an unauthorised response that keeps the response code, URL and HTTP method
 * given to its constructor and exposes them as read-only properties.
 */
using System;

namespace BRARENEX.Web.Common.Exceptions
{
    public class UnAuthException : Exception
    {
        private readonly string responseCode;
        private readonly string url;
        
        public string ResponseCode
        {
            get { return responseCode; }
        }

        public string Url
        {
            get { return url; }
        }

        private readonly string httpMethod;

        public string HttpMethod
        {
            get { return httpMethod; }
        }



        public UnAuthException(string responseCode, string url, string httpMethod)
        {
            this.responseCode = responseCode;
            this.url = url;
            this.httpMethod = httpMethod;
        }
        
        public override string ToString()
        {
            return string.Format("UnAuthException - https://{0}{1} ", this.url, this.httpMethod);
        }
    }
}
