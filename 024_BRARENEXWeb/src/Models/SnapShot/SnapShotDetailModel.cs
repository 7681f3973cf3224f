/*
 * Holds one snapshot of a virtual machine for the snapshot form, with its name, description, ids
 * and Dated timestamp. DateTaken is a display string computed from Dated.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Web.Models.SnapShot
{
    public class SnapShotDetailModel : TemplateModel
    {
        public int VirtualMachineId { get; set; }

        public string SnapShotGUId { get; set; }
        [LocalizedRequired(resourceSetKey: "list-vm", key: "JS3")]
        public string SnapShotName { get; set; }

        public string Description { get; set; }

        public int SnapShotId { get; set; }

        /// <summary>
        /// What the snapshot form does (SnapShotActionType: Save, Apply, Delete).
        /// </summary>
        public string ActionType { get; set; }

        public string VirtualMachineName { get; set; }

        public DateTime Dated { get; set; }

        /// <summary>
        /// Skipped during data-contract serialization because it is recomputed from Dated on each
        /// read. It joins the current culture's short date and short time with a single space.
        /// </summary>
        [IgnoreDataMember]
        public string DateTaken { get { return Dated.ToShortDateString() + " " + Dated.ToShortTimeString(); } }

        public SnapShotDetailModel()
        { }
    }
}
