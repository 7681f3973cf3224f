/*
 * Holds name/value pairs in Data. The empty constructor does not create the list, so Data stays
 * null until a caller assigns it.
 */
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudOSTemplateConfigsModel
    {
        public List<TemplateKeyValuePair> Data { get; set; }

        public CloudOSTemplateConfigsModel()
        {
        }
    }

    public class TemplateKeyValuePair
    {
        public string SystemName { get; set; }
        public string Value { get; set; }
    }
}
