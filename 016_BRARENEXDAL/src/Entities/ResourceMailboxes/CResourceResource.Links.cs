using System;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A link from one resource (SourceResourceId) to another (TargetResourceId): the role the
    /// source holds (BitRoleId, a RoleTypes) and what the link grants
    /// (BitResourceAssignmentFlagsId, a ResourceAssignmentFlags), e.g. a delegate of a mailbox
    /// or a policy user of a resource mailbox. MarkForDelete 1 is a removed link.
    /// </summary>
    public partial class CResourceResource
    {
        private QrResource _sourceResource;
        private QrResource _targetResource;

        public int SourceResourceId { get; set; }
        public int TargetResourceId { get; set; }
        public int BitRoleId { get; set; }
        public int BitResourceAssignmentFlagsId { get; set; }
        public int MarkForDelete { get; set; }
        public DateTime CreatedTime { get; set; } = DateTime.Now;

        [NotMapped]
        public QrResource SourceResource =>
            _sourceResource ?? (_sourceResource = RelatedRows.One<QrResource>(r => r.ResourceId == SourceResourceId));

        [NotMapped]
        public QrResource TargetResource =>
            _targetResource ?? (_targetResource = RelatedRows.One<QrResource>(r => r.ResourceId == TargetResourceId));
    }
}
