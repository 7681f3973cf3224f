/*
 * Carries a tenant's list of offers together with the status fields inherited from StatusDto.
 * OwnerId and AddedBy are marked IgnoreDataMember, so serializers that honor that attribute leave
 * them out, and Region must be present to pass validation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365OffersDto : StatusDto
    {
        /// <summary>
        /// Starts as an empty list, so offers can be added without a null check, though the setter
        /// can still replace it.
        /// </summary>
        private List<Office365OfferDto> _offers = new List<Office365OfferDto>();

        public List<Office365OfferDto> Offers
        {
            get { return this._offers; }
            set { this._offers = value; }
        }

        private string _tenantId;

        public string TenantId
        {
            get { return this._tenantId; }
            set { this._tenantId = value; }
        }

        private int _ownerId;
        [IgnoreDataMember]
        public int OwnerId
        {
            get { return this._ownerId; }
            set { this._ownerId = value; }
        }

        private int _addedBy;
        [IgnoreDataMember]
        public int AddedBy
        {
            get { return this._addedBy; }
            set { this._addedBy = value; }
        }

        /// <summary>
        /// Data-annotation validation rejects a null, empty or whitespace-only region.
        /// </summary>
        [Required]
        public string Region { get; set; }

    }
}
