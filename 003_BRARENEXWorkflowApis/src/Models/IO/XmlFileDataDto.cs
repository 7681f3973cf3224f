/*
 * Pairs the inherited status fields with XML content held as one string.
 */
using DynamicExpresso;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class XmlFileDataDto : StatusDto
    {
        public string XmlData { get; set; }
    }
}
