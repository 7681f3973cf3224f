using System;
using System.Runtime.Serialization;
using BRARENEX.Common.Provisioning.Results;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CustomField
{
    /// <summary>
    /// A custom field owned by OwnerId. IsBilling and IsGeneral are separate flags, so one field
    /// can carry both.
    /// </summary>
    public class CustomFieldDto : StatusDto
    {
        #region Properities Section
        /*---------------------------------------------Properities Section--------------------------------------------------*/

        public int CustomFieldId { get; set; }
        public int OwnerId { get; set; }
        public string FieldName { get; set; }
        public bool Optional { get; set; }
        public string Tag { get; set; }
        public bool IsBilling { get; set; }
        public bool IsGeneral { get; set; }
        #endregion Properities Section

        #region Field details (CustomFieldTransaction)

        private CustomFieldDetailsDto _customFieldDetails;

        /// <summary>
        /// The status of the operation that answered the field.
        /// </summary>
        public new OperationStatus Status { get; set; }

        /// <summary>
        /// The user the field is for: OwnerId under the name CustomFieldTransaction reads.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get { return OwnerId; } set { OwnerId = value; } }

        /// <summary>
        /// The field as CustomFieldTransaction reads and answers it. Until it is given one, it is
        /// the field's id, name and user above; the one it is given sets them.
        /// </summary>
        public CustomFieldDetailsDto CustomFieldDetails
        {
            get
            {
                return _customFieldDetails ?? new CustomFieldDetailsDto { CustomFieldId = CustomFieldId, CustomFieldName = FieldName, ApiUserId = OwnerId };
            }
            set
            {
                _customFieldDetails = value;
                if (value != null)
                {
                    CustomFieldId = value.CustomFieldId;
                    FieldName = value.CustomFieldName;
                    OwnerId = value.ApiUserId;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// A custom field's details: its parent field, affinity group, product (ProviderId) and
    /// workspace, whether tickets show it, its child pairs, who added it and when.
    /// </summary>
    public class CustomFieldDetailsDto
    {
        public int CustomFieldId { get; set; }
        public string CustomFieldName { get; set; }
        public int? ParentCustomFieldId { get; set; }
        public string AffinityGroupField { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public bool ShowOnTicket { get; set; }
        public int? ProviderId { get; set; }
        public int? WorkspaceId { get; set; }
        public int ApiUserId { get; set; }
        public object ChildCustomFieldsPairs { get; set; }

        public string Tag { get; set; }
        public bool Optional { get; set; }

        /// <summary>
        /// The name and user under the names the panel's lists read.
        /// </summary>
        public string FieldName { get { return CustomFieldName; } }
        public int OwnerId { get { return ApiUserId; } }
    }
}
