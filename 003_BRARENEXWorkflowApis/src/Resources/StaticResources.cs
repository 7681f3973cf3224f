namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Fixed texts the websites routes answer or write: the refusal of a caller without rights over
    /// the owner named, and the OpenSSL request configuration of a certificate request whose
    /// subject alternative names (%ALTSUBJECTNAME%) are the site's domain and its parked domains.
    /// </summary>
    public static class StaticResources
    {
        public const string SiteproNotHosted = "The site builder is not offered by this panel.";

        public const string SiteproNotEnabled = "The site builder is not turned on for the website's owner.";

        public const string UnAtuthorizedAccessMessage = "You are not authorized to access this resource.";

        public const string OpenSSLCSRConf = @"[req]
distinguished_name = req_distinguished_name
req_extensions = v3_req

[req_distinguished_name]

[v3_req]
basicConstraints = CA:FALSE
keyUsage = nonRepudiation, digitalSignature, keyEncipherment
subjectAltName = %ALTSUBJECTNAME%
";
    }
}
