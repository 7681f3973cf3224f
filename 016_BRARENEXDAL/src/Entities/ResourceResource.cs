using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A link between two directory objects (activedirectoryobject): part 1 holds part 2, as a
    /// distribution list holds its members.
    /// </summary>
    public class ResourceResource : BusinessBaseObject
    {
        public int ResourceResourceId { get; set; }
        public int ResourceResourceResPart1Id { get; set; }
        public int ResourceResourceResPart2Id { get; set; }
    }
}
