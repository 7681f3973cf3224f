/*
 * Carries a request to assign several line URIs to one user, along with StatusDto's status fields.
 * Uris and AssignUri are JSON-ignored aliases that read and write the same list as LineUris.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class AssignLineUriListDto : StatusDto
    {
        private IList<AssignLineUriDto> _lineUris;

        public IList<AssignLineUriDto> LineUris
        {
            // The first read creates and stores an empty list, so callers can add items without a
            // null check. Setting null makes the next read create a fresh list.
            get => _lineUris ?? (_lineUris = new List<AssignLineUriDto>());
            set => _lineUris = value;
        }

        [Required]
        public int UserId { get; set; }
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        /// <summary>
        /// The line URIs to assign (LineUris).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IList<AssignLineUriDto> Uris { get { return LineUris; } set { LineUris = value; } }

        /// <summary>
        /// The line URIs to assign (LineUris).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IList<AssignLineUriDto> AssignUri { get { return LineUris; } set { LineUris = value; } }
    }
}
