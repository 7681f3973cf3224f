/*
 * Carries one VLAN record for display and for the add and edit forms: its id, network id, name,
 * type, owning user, and audit fields for who added, changed or deleted it and when. NetworkId and
 * VLANName carry required checks keyed under add-vlans, while UserName's check is keyed under
 * vlan-manager. VLANTypeDisplayName derives a label from VLANTypeId. A private Caption delegate is
 * primed with both the add and edit title keys on its first read.
 */
using System;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;




namespace BRARENEX.Web.Models.VLAN
{
    public class VLANModel : TemplateModel
    {
        public VLANModel()
        {

        }

        // Modal caption
        private CaptionDelegate _Caption;
        private int VLANIdValue;
        private string NetworkIdValue;
        private int UserIdValue;
        private string UserNameValue;
        private string VLANNameValue;
        private int VLANTypeIdValue;
        private string VLANTypeValue;
        private bool IsDeletedValue;
        private int DeletedByValue;
        private int ModifiedByValue;
        private int AddedByValue;
        /// <summary>
        /// Because these are value types, both dates read as DateTime.MinValue and the id fields as
        /// 0 until they are assigned.
        /// </summary>
        private System.DateTime DateDeletedValue;
        private System.DateTime DateAddedValue;

        /// <summary>
        /// The first read stores CaptionInstance and calls it twice, first with the add-vlan title
        /// key and then with the edit-vlan one. Later reads just return it, and setting null makes
        /// the next read repeat both calls.
        /// </summary>
        private CaptionDelegate Caption
        {
            get
            {
                if (_Caption == null)
                {
                    _Caption = CaptionInstance;
                    _Caption("add-vlan", "Modal-Title-Add");
                    _Caption("edit-vlan", "Modal-Title-Edit");
                }

                return _Caption;
            }
            set { _Caption = value; }
        }

        // Fields
        public int VLANId
        {
            get { return VLANIdValue; }
            set { VLANIdValue = value; }
        }

        [LocalizedRequired("vlan-manager", "JS5")]
        public string UserName
        {
            get { return UserNameValue; }
            set { UserNameValue = value; }
        }


        public int UserId
        {
            get { return UserIdValue; }
            set { UserIdValue = value; }
        }

        [LocalizedRequired("add-vlans", "JS2")]
        public string NetworkId
        {
            get { return NetworkIdValue; }
            set { NetworkIdValue = value; }
        }



        [LocalizedRequired("add-vlans", "JS1")]
        public string VLANName
        {
            get { return VLANNameValue; }
            set { VLANNameValue = value; }
        }


        public int VLANTypeId
        {
            get { return VLANTypeIdValue; }
            set { VLANTypeIdValue = value; }
        }

        public string VLANType
        {
            get { return VLANTypeValue; }
            set { VLANTypeValue = value; }
        }


        public bool IsDeleted
        {
            get { return IsDeletedValue; }
            set { IsDeletedValue = value; }
        }

        public int DeletedBy
        {
            get { return DeletedByValue; }
            set { DeletedByValue = value; }
        }

        public int ModifiedBy
        {
            get { return ModifiedByValue; }
            set { ModifiedByValue = value; }
        }

        public int AddedBy
        {
            get { return AddedByValue; }
            set { AddedByValue = value; }
        }
        public DateTime DateDeleted
        {
            get { return DateDeletedValue; }
            set { DateDeletedValue = value; }
        }
        public DateTime DateAdded
        {
            get { return DateAddedValue; }
            set { DateAddedValue = value; }
        }
        public string VLANTypeDisplayName
        {
            get
            {
                // Compares against VLANTypeTemplateId.Private only: a match gives Private and
                // every other id gives Public, so no third label can appear. VLANType is not
                // consulted.
                return VLANTypeId == VLANTypeTemplateId.Private ? "Private" : "Public";
            }
        }
    }

}
