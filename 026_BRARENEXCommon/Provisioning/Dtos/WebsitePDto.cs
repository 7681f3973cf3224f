using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class WebsitePDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string ServerIp { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string RootFolderPath { get; set; }

        [DataMember]
        public string WwwFolder { get; set; }

        [DataMember]
        public string LogFolder { get; set; }

        [DataMember]
        public string ApplicationPoolName { get; set; }

        [DataMember]
        public string WebserverConfigFile { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string HttpRedirect { get; set; }

        [DataMember]
        public bool RedirectExactUrl { get; set; }

        [DataMember]
        public bool RedirectChildOnly { get; set; }

        [DataMember]
        public bool RedirectPermanent { get; set; }

        [DataMember]
        public string DefaultDocuments { get; set; }

        [DataMember]
        public bool DefaultDocEnabled { get; set; }

        [DataMember]
        public bool DirectoryBrowsing { get; set; }

        [DataMember]
        public bool ReadPermission { get; set; }

        [DataMember]
        public bool WritePermission { get; set; }

        [DataMember]
        public bool ScriptPermission { get; set; }

        [DataMember]
        public bool ExecPermission { get; set; }

        [DataMember]
        public bool AllowAnonymous { get; set; }

        [DataMember]
        public bool IntegratedAuthentication { get; set; }
    }
}
