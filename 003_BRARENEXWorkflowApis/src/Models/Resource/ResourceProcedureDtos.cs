/*
 * Data carriers for listing operating-system types: a wrapper holds the entry list with a separate
 * record count, and each entry carries display and flag values plus fields that are left out when
 * serialized.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Resource
{
    public class BaseOsTypesDto : StatusDto
    {
        public IList<BaseOsTypeDto> BaseOsTypes { get; set; }

        /// <summary>
        /// Set independently of BaseOsTypes; nothing here keeps it equal to the list's count.
        /// </summary>
        public int TotalRecords { get; set; }
    }

    public class BaseOsTypeDto : StatusDto
    {
        public int ResourceComponentPropId { get; set; }
        public string DisplayName { get; set; }
        public bool IsWindows { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefault { get; set; }
        public string DetailValue { get; set; }

        /// <summary>
        /// IgnoreDataMember leaves this and the three properties below out of output from
        /// serializers that honor the attribute, such as DataContractSerializer.
        /// </summary>
        [IgnoreDataMember]
        public string SystemName { get; set; }

        [IgnoreDataMember]
        public string ResourceComponentName { get; set; }

        [IgnoreDataMember]
        public int DisplayIndex { get; set; }

        [IgnoreDataMember]
        public int ResourceComponentId { get; set; }
    }
}
