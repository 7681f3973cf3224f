/*
 * Holds a page of default server bindings and their record total; each binding row gives a name,
 * protocol, endpoint, port, role id, token and server IP.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Servers
{
    public class DefaultServerBindingsModel : TemplateModel 
    {
        public IList<DefaultServerBindingModel> defaultBindings { get; set; }
        public int TotalRecords { get; set; }
    }
    public class DefaultServerBindingModel : TemplateModel 
    {
        public string BindingName { get; set; }
        public string Protocol { get; set; }
        public string Endpoint { get; set; }
        /// <summary>
        /// Port is held as a string, unlike the integer RoleId.
        /// </summary>
        public string Port { get; set; }
        public int RoleId { get; set; }
        public string BindingToken { get; set; }
        public string ServerIp { get; set; }
    }
}
