/*
 * Carries the Skype user ids to delete, as SkypeUserId and the SkypeUserIds list, with status
 * fields from StatusDto; DeleteBy is kept out of data-contract serialization.
 */
using System.Collections.Generic;
using System;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeUserDeleteDto : StatusDto
    {
        public int SkypeUserId { get; set; }
        [IgnoreDataMember]
        public int DeleteBy { get; set; }

        /// <summary>
        /// The users (their service ids) to delete.
        /// </summary>
        public List<int> SkypeUserIds { get; set; }
    }
}
