using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// XML payload result, with status fields inherited from StatusDto.
    /// </summary>
    public class RbxXmlDto : StatusDto
    {
        public string RbxXmlData { get; set; }
    }
}
