/*
 * One entry of a type list, with an id, a system name, a display name and a display index.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Setting
{
    public class TypeItemsDto
    {
        public int TypeItemId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// TypeId stays on the object but is left out by serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public int TypeId { get; set; }

        public int DisplayIndex { get; set; }
    }
}
