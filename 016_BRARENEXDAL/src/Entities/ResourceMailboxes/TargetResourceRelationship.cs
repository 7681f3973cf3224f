using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// What a delegate link (a resource-resource row) holds besides the link: the target resource
    /// it names and the groups denied send-as and send-on-behalf through it.
    /// </summary>
    public class TargetResourceRelationship
    {
        private CResourceResource _resourceResource;

        [Key]
        public int TargetResourceRelationshipId { get; set; }
        public int CResourceResourceId { get; set; }
        public int? TargetResourceId { get; set; }
        public string DeniedSendAsGroups { get; set; }
        public string DeniedSendOnBehalfGroups { get; set; }

        [NotMapped]
        public CResourceResource CResourceResource =>
            _resourceResource ?? (_resourceResource = RelatedRows.One<CResourceResource>(r => r.CResourceResourceId == CResourceResourceId));
    }
}
