/*
 * Plain data holder for one email tag, giving its display and system names, its parent name and a
 * type item id.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.EmailTemplates
{
    public class EmailTagsDto
    {
        public int EmailTagId { get; set; }
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        public string ParentName { get; set; }
        public int TypeItemId { get; set; }
    }
}
