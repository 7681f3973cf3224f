/*
 * Wraps a list of TypeItemsDto entries in a StatusDto-derived response.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Setting
{
    public class TypesItemsDto : StatusDto
    {
        public IList<TypeItemsDto> TypeItems { get; set; }
    }
}
